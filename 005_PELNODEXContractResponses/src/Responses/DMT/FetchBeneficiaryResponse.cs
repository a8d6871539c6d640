/* Beneficiary data of a beneficiary fetch. Mapped from FetchBeneficiaryEntity. */
namespace PELNODEX.Contract.Responses.DMT;

public class FetchBeneficiaryResponse
{
    public string mobile { get; set; }
}
