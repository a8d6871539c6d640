/*
 * Gold/silver sell quote request, also saved as a transaction.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// Quote request dispatched through MediatR for a SellGoldSilverSellQuotationResponse; its
    /// refId is camel-cased, unlike refid on the execute request.
    /// </summary>
    public class SellGoldSilverSellQuotationRequest : IRequest<SellGoldSilverSellQuotationResponse>
    {
        public string customer_id { get; set; }
        public string calculation_type { get; set; }
        /// <summary>
        /// quantity and amount are decimals, so unset values arrive as 0m rather than null, and a
        /// handler cannot tell them apart from an explicit zero.
        /// </summary>
        public decimal quantity { get; set; }
        public decimal amount { get; set; }
        public string metal_type { get; set; }
        public string refId { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
