/*
 * The provider's beneficiary deletion answer.
 */
namespace PELNODEX.Repository.Entities;

public class DMTDeleteBeneficiaryEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
