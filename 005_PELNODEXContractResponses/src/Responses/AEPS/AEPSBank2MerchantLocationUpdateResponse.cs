/* AEPS bank 2 merchant location update answer. Mapped from AEPSBank2MerchantLocationUpdateEntities. */
namespace PELNODEX.Contract.Responses.AEPS;

public class AEPSBank2MerchantLocationUpdateResponse
{
    public int response_code { get; set; }
    public bool status { get; set; }
    public string message { get; set; }
}
