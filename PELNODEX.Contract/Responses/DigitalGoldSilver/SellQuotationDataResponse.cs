/*
 * The quote in a returned gold/silver sell quotation.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    /// <summary>
    /// Matches GetQuotationDataResponse, the buy-side quote, field for field.
    /// </summary>
    public class SellQuotationDataResponse
    {
        /// <summary>
        /// SellExecuteDataResponse carries a quote_id as well.
        /// </summary>
        public string quote_id { get; set; }
        public string customer_id { get; set; }
        public string calculation_type { get; set; }
        public decimal amount { get; set; }
        public decimal quantity { get; set; }
        public string metal_type { get; set; }
    }
}
