/* Payment of an insurance premium status answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class Data
{
    public string? referenceid { get; set; }
    public string? ackno { get; set; }
}
