/*
 * Handles BrowsePlanRequest by forwarding circle and OP to the utilities repository and returning
 * its string unchanged, with no mapping or checks.
 */
using PELNODEX.Application.Requests.Utilities;
using PELNODEX.Infrastructure.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Application.Handlers.Utilities
{
    public class BrowsePlanHandler : IRequestHandler<BrowsePlanRequest,string>
    { 
        private readonly  IUtilitiesRepository _utilityRepository;

        public BrowsePlanHandler(IUtilitiesRepository utilityRepository) 
        { 
        _utilityRepository = utilityRepository;
           
        }

        public async Task<string> Handle(BrowsePlanRequest request, CancellationToken cancellationToken)
        {
        // The cancellation token is passed on, so a cancelled request can stop the repository
        // call.
        return await _utilityRepository.BrowsePlan(request.circle, request.OP, cancellationToken);
           
        }
    }
}
