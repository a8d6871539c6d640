/*
 * Gold/silver sell execution answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class SellGoldSilverSellExecuteResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public SellExecuteDataResponse data { get; set; }
    }
}
