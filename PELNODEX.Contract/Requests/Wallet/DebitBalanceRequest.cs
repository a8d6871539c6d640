/*
 * Cash balance query for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.Common;

namespace PELNODEX.Contract.Requests.Wallet
{
    public class DebitBalanceRequest : IRequest<PaysprintBalanceResponse>
    {
        public int userId { get; set; }
        public int tenantId { get; set; }
    }
}
