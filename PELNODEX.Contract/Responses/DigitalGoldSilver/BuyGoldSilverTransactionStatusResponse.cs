/*
 * Gold/silver transaction status answer for the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class BuyGoldSilverTransactionStatusResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public TransactionStatusDataResponse data { get; set; }
    }
}
