/*
 * The provider's gold/silver address listing answer.
 */
namespace PELNODEX.Repository.Entities;

public class GoldSilverAddressListingEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public AddAddressDataEntity? data { get; set; }
}
