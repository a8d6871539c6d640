/*
 * Credit card refund OTP answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class CCPaymentRefundOtpResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
