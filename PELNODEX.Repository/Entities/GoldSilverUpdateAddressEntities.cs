/*
 * The provider's gold/silver address update answer.
 */
namespace PELNODEX.Repository.Entities;

public class GoldSilverUpdateAddressEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public UpdateAddressEntity? data { get; set; }
}
