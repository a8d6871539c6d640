/*
 * Wallet load status answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class WalletLoadStatusResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public WalletLoadResponse data { get; set; }
    }
}
