/*
 * Gold/silver transaction status request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// MediatR request, answered with a BuyGoldSilverTransactionStatusResponse.
    /// </summary>
    public class BuyGoldSilverTransactionStatusRequest : IRequest<BuyGoldSilverTransactionStatusResponse>
    {
        /// <summary>
        /// refid is the only lookup key besides tenant and user.
        /// </summary>
        public string refid { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
