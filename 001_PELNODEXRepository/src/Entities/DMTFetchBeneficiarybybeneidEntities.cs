/* Beneficiary-by-id fetch answer; data carries the beneficiary. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DMTFetchBeneficiarybybeneidEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public DatumEntity? data { get; set; }
}
