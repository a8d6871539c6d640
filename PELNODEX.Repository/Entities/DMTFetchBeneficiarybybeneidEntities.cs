/*
 * The provider's beneficiary-by-id fetch answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// data is a single nullable DatumEntity rather than a list, so a lookup by id yields at most one
/// entry.
/// </summary>
public class DMTFetchBeneficiarybybeneidEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public DatumEntity? data { get; set; }
}
