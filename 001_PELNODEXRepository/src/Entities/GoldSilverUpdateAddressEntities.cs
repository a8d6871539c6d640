/* Gold/silver address update answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class GoldSilverUpdateAddressEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public UpdateAddressEntity? data { get; set; }
}
