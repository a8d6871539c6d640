/* Gold/silver address deletion answer. Mapped from GoldSilverDeleteAddressEntities. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class GoldSilverDeleteAddressResponse
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
}
