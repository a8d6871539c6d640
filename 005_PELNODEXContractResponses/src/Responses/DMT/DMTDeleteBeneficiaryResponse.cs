/* Beneficiary deletion answer. Mapped from DMTDeleteBeneficiaryEntities. */
namespace PELNODEX.Contract.Responses.DMT;

public class DMTDeleteBeneficiaryResponse
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
}
