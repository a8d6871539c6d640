/*
 * Airtel CMS URL generation answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class AirtelCMSGenerateUrlResponse
    {
        public bool status { get; set; }
        public int responsecode { get; set; }
        public string redirectionurl { get; set; }
        public string message { get; set; }
    }
}
