/*
 * Airtel CMS transaction enquiry answer for the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class AirtelCMSTransactionEnquiryResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public StatusEnqResponse data { get; set; }
    }
}
