/*
 * Gold/silver quote validation answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class BuyGoldSilverValidateQuoteResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
