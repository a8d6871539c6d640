/* Beneficiary data of a fetch by beneficiary id. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DatumEntity
{
    public string? mobile { get; set; }
    public string? beneid { get; set; }
}
