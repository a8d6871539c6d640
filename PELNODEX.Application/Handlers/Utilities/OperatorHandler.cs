/*
 * Handles OperatorListRequest by asking the recharge repository for its operator list and
 * returning that string unchanged.
 */
using PELNODEX.Application.Requests.Utilities;
using PELNODEX.Infrastructure.Interfaces;
using MediatR;

namespace PELNODEX.Application.Handlers.Utilities
{
    public class OperatorHandler : IRequestHandler<OperatorListRequest,string>
    {
        private readonly IRechargeRepository _rechargeRepository;

        public OperatorHandler(IRechargeRepository rechargeRepository)
        {
            _rechargeRepository = rechargeRepository;
        }

        public async Task<string> Handle(OperatorListRequest request, CancellationToken cancellationToken)
        {
            // The request carries no data, so only the cancellation token reaches the repository.
            return await _rechargeRepository.OperatorList(cancellationToken);
        }
    }
}
