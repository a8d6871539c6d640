/*
 * The provider's beneficiary registration answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds a beneficiary registration result: success flag, response code, message and the registered
/// beneficiary's details, which may be null.
/// </summary>
public class DMTRegisterBeneficiaryEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public RegisterBeneficiaryEntity? data { get; set; }
}
