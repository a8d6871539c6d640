/*
 * The provider's gold/silver address addition answer.
 */
namespace PELNODEX.Repository.Entities;

public class GoldSilverAddAddressEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public AddAddressEntity? data { get; set; }
}
