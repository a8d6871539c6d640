/*
 * Main balance query whose body is sent to the provider.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.Wallet
{
    public class CreditBalanceRequest : IRequest<string>
    {
        public int userId { get; set; }
        public int tenantId { get; set; }
        public string body { get; set; }
    }
}
