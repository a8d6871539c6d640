/*
 * Gold/silver buy quotation answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class BuyGoldSilverGetQuotationResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public GetQuotationDataResponse data { get; set; }
    }
}
