/*
 * Wallet refund OTP verification answer for the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class RefundVerifyOtpResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
