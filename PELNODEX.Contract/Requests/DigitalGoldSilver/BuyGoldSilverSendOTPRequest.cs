/*
 * Gold/silver buy OTP request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// MediatR request, answered with a BuyGoldSilverSendOTPResponse; it has the ids of
    /// BuyGoldSilverValidateQuoteRequest plus refid.
    /// </summary>
    public class BuyGoldSilverSendOTPRequest : IRequest<BuyGoldSilverSendOTPResponse>
    {
        /// <summary>
        /// All the ids are strings.
        /// </summary>
        public string refid { get; set; }
        public string customer_id { get; set; }
        public string billing_address_id { get; set; }
        public string quote_id { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
