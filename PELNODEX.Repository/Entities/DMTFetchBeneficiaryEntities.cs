/*
 * The provider's beneficiary fetch answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// data is nullable and stays null when the answer has no beneficiary data, while status and
/// response_code fall back to false and 0.
/// </summary>
public class DMTFetchBeneficiaryEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public FetchBeneficiaryEntity? data { get; set; }
}
