/*
 * Wallet load status request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.Wallet;

namespace PELNODEX.Contract.Requests.Wallet
{
    /// <summary>
    /// Looks up a load by refid and merchant_code; MediatR returns WalletLoadStatusResponse, and
    /// unset ids arrive as 0.
    /// </summary>
    public class WalletLoadStatusRequest : IRequest<WalletLoadStatusResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
        public string refid { get; set; }
        public string merchant_code { get; set; }
    }
}
