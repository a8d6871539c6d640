/*
 * Fino CMS URL generation answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class FinoCMSGenerateUrlResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string redirecturl { get; set; }
        public string message { get; set; }
    }
}
