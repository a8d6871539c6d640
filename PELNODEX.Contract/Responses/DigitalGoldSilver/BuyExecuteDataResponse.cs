/*
 * Data in a returned gold/silver buy execution answer.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class BuyExecuteDataResponse
    {
        public string refid { get; set; }
        public string customer_id { get; set; }
        public string quote_id { get; set; }
    }
}
