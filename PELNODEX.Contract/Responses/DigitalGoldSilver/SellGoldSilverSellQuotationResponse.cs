/*
 * Gold/silver sell quotation answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class SellGoldSilverSellQuotationResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public SellQuotationDataResponse data { get; set; }
    }
}
