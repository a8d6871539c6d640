/*
 * Wallet refund transaction answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class RefundTransactionResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public RefundTransResponse data { get; set; }
    }
}
