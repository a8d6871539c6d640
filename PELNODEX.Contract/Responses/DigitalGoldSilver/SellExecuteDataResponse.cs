/*
 * Data in a returned gold/silver sell execution answer.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class SellExecuteDataResponse
    {
        public string refid { get; set; }
        public string customer_id { get; set; }
        public string quote_id { get; set; }
    }
}
