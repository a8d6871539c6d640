/*
 * Money transfer refund claim answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTClaimRefundResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public string ackno { get; set; }
    }
}
