/*
 * Credit card bill payment OTP answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class CCPayGenerateOtpResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
