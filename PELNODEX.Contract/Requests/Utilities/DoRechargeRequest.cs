/*
 * Recharge order sent through MediatR; DoRechargeHandler records it, calls the repository and
 * returns the provider's RechargeResponse.
 */
using PELNODEX.Contract.Responses.Utilities;
using MediatR;

namespace PELNODEX.Contract.Requests.Utilities
{
    public class DoRechargeRequest:IRequest<RechargeResponse>
    {
        public int userId { get; set; }

        public int tenantId { get; set; }

        public string type { get; set; }

        public int operatorId { get; set; }

        public long canumber { get; set; }

        public decimal amount { get; set; }

        public string referenceid { get; set; }
    }
}
