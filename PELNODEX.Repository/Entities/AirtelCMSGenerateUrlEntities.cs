/*
 * Type that GetAirtelCMSGenerateUrlAsync reads the response body into, holding status,
 * responsecode, redirectionurl and message.
 */
namespace PELNODEX.Repository.Entities;

public class AirtelCMSGenerateUrlEntities
{
    public bool status { get; set; }
    public int responsecode { get; set; }
    public string redirectionurl { get; set; }
    public string message { get; set; }
}
