/*
 * Handles StatusRequest by asking the recharge repository for a status enquiry on referenceid and
 * returning its string unchanged.
 */
using PELNODEX.Application.Requests.Utilities;
using PELNODEX.Application.Responses.Utilities;
using PELNODEX.Infrastructure.Interfaces;
using MediatR;

namespace PELNODEX.Application.Handlers.Utilities
{
    public class StatusHandler : IRequestHandler<StatusRequest,string>
    {
        private readonly IRechargeRepository _rechargeRepository;

        public StatusHandler( IRechargeRepository rechargeRepository)
        {
            _rechargeRepository = rechargeRepository;
        }

        public async Task<string> Handle(StatusRequest request, CancellationToken cancellationToken)
        {
            // A null or empty referenceid is not checked here and goes straight to the repository.
            return await _rechargeRepository.StatusEnquiry(request.referenceid, cancellationToken);
        }
    }
}
