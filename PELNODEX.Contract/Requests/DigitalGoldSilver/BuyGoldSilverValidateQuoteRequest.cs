/*
 * Gold/silver quote validation request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// MediatR request, answered with a BuyGoldSilverValidateQuoteResponse.
    /// </summary>
    public class BuyGoldSilverValidateQuoteRequest : IRequest<BuyGoldSilverValidateQuoteResponse>
    {
        /// <summary>
        /// Three string ids name the customer, the billing address and the quote; the OTP and
        /// execute requests reuse all three.
        /// </summary>
        public string customer_id { get; set; }
        public string billing_address_id { get; set; }
        public string quote_id { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
