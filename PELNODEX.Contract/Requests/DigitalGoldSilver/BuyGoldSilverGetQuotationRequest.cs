/*
 * Gold/silver buy quotation request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// MediatR request, answered with a BuyGoldSilverGetQuotationResponse.
    /// </summary>
    public class BuyGoldSilverGetQuotationRequest : IRequest<BuyGoldSilverGetQuotationResponse>
    {
        public string customer_id { get; set; }
        /// <summary>
        /// calculation_type is text; both amount and quantity are present, and this type does not
        /// say which one applies.
        /// </summary>
        public string calculation_type { get; set; }
        public decimal amount { get; set; }
        public decimal quantity { get; set; }
        /// <summary>
        /// metal_type is free text, not an enum.
        /// </summary>
        public string metal_type { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
