/* Beneficiary fetch answer; data carries the beneficiary data. Mapped from DMTFetchBeneficiaryEntities. */
namespace PELNODEX.Contract.Responses.DMT;

public class DMTFetchBeneficiaryResponse
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
    public FetchBeneficiaryResponse data { get; set; }
}
