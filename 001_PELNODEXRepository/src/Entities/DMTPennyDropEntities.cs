/* Beneficiary name verification (penny drop) answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DMTPennyDropEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public string? ackno { get; set; }
    public string? referenceid { get; set; }
}
