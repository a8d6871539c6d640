/*
 * Data in a returned wallet load status answer.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class WalletLoadResponse
    {
        public string refid { get; set; }
        public string merchant_code { get; set; }
    }
}
