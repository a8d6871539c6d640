/*
 * Credit card payment status answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class CCPaymentStatusEnquiryResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public StatusDataResponse data { get; set; }
    }
}
