/*
 * Credit card refund claim answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class CCPaymentClaimRefundResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
