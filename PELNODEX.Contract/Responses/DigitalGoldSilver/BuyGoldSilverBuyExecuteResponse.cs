/*
 * Gold/silver buy execution answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class BuyGoldSilverBuyExecuteResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public BuyExecuteDataResponse data { get; set; }
    }
}
