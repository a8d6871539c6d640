/*
 * Fino CMS status enquiry answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class FinoCMSStatusEnquiryResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public StatusEnqResponse data { get; set; }
        public string message { get; set; }
    }
}
