/*
 * Handles DoRechargeRequest by passing operatorId, canumber, amount and referenceid, in that
 * order, to the recharge repository and returning its string result as is.
 */
using PELNODEX.Application.Requests.Utilities;
using PELNODEX.Infrastructure.Interfaces;
using MediatR;
using System.Security.AccessControl;

namespace PELNODEX.Application.Handlers.Utilities
{
    public class DoRechargeHandler : IRequestHandler<DoRechargeRequest,string>
    {
        private readonly IRechargeRepository _rechargeRepository;

        public DoRechargeHandler(IRechargeRepository rechargeRepository)
        {
            _rechargeRepository = rechargeRepository;   
        }

        public async Task<string> Handle(DoRechargeRequest request, CancellationToken cancellationToken)
        {
         // No validation happens here, so a zero or negative amount reaches the repository
         // untouched.
         return await _rechargeRepository.DoRecharge(request.operatorId, request.canumber, request.amount, request.referenceid, cancellationToken);
        }
    }
}
