/*
 * The beneficiary in a fetch-by-beneficiary-id answer.
 */
namespace PELNODEX.Repository.Entities;

public class DatumEntity
{
    public string? mobile { get; set; }
    public string? beneid { get; set; }
}
