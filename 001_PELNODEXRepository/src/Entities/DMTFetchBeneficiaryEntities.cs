/* Beneficiary fetch answer; data carries the beneficiary data. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DMTFetchBeneficiaryEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public FetchBeneficiaryEntity? data { get; set; }
}
