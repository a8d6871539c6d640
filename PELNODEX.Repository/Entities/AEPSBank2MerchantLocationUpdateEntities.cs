/*
 * Location update response carrying only response_code, a status flag and message.
 */
namespace PELNODEX.Repository.Entities;

public class AEPSBank2MerchantLocationUpdateEntities
{
    public int response_code { get; set; }
    public bool status { get; set; }
    public string message { get; set; }
}
