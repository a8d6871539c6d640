/*
 * Recharge order sent through MediatR; DoRechargeHandler passes every field to the repository and
 * returns its string.
 */
using MediatR;

namespace PELNODEX.Application.Requests.Utilities
{
    public class DoRechargeRequest:IRequest<string>
    {
        public int operatorId { get; set; }

        public long canumber { get; set; }

        public decimal amount { get; set; }

        public string referenceid { get; set; }
    }
}
