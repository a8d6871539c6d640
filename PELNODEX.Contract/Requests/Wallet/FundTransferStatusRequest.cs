/*
 * Wallet fund transfer status request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.Wallet;

namespace PELNODEX.Contract.Requests.Wallet
{
    public class FundTransferStatusRequest : IRequest<FundTransferStatusResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
        public string referenceid { get; set; }
        public string merchant_code { get; set; }
    }
}
