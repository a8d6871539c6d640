/*
 * Forwards a plan-browse request to the utilities repository and returns its string result as is,
 * with no mapping step.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Utilities
{
    public class BrowsePlanHandler : IRequestHandler<BrowsePlanRequest,string>
    {
        private readonly IUtilitiesRepository _utilityRepository;

        public BrowsePlanHandler(IUtilitiesRepository utilityRepository)
        {
            _utilityRepository = utilityRepository;
        }

        public async Task<string> Handle(BrowsePlanRequest request, CancellationToken cancellationToken)
        {
            // The arguments go in this order: user id, tenant id, circle, OP. The string comes
            // back untouched, so its format is whatever the repository produces.
            var result = await _utilityRepository.BrowsePlan(request.UserId,request.TenantId,request.circle,request.OP,cancellationToken);
            return result;
        }
    }
}
