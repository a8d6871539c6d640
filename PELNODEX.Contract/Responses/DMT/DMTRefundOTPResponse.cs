/*
 * Money transfer refund OTP answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTRefundOTPResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public string ackno { get; set; }
    }
}
