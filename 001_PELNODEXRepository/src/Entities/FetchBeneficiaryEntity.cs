/* Beneficiary data of a beneficiary fetch. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class FetchBeneficiaryEntity
{
    public string? mobile { get; set; }
}
