/*
 * Data in a returned wallet refund transaction answer.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class RefundTransResponse
    {
        public string referenceid { get; set; }
        public string merchant_code { get; set; }
    }
}
