/*
 * Credit card bill payment answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class CCPaymentPayBillResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public string ackno { get; set; }
    }
}
