/*
 * The provider's gold/silver address deletion answer.
 */
namespace PELNODEX.Repository.Entities;

public class GoldSilverDeleteAddressEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
