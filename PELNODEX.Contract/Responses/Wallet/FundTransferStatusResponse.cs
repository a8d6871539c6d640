/*
 * Wallet fund transfer status answer for the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class FundTransferStatusResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public FundTransResponse data { get; set; }
    }
}
