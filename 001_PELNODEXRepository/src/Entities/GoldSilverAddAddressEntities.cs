/* Gold/silver address addition answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class GoldSilverAddAddressEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public AddAddressEntity? data { get; set; }
}
