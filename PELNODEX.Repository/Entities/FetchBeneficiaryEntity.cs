/*
 * The beneficiary in a beneficiary fetch answer.
 */
namespace PELNODEX.Repository.Entities;

public class FetchBeneficiaryEntity
{
    public string? mobile { get; set; }
}
