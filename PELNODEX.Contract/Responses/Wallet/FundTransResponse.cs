/*
 * Data in a returned wallet fund transfer status answer.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class FundTransResponse
    {
        public string referenceid { get; set; }
        public string merchant_code { get; set; }
    }
}
