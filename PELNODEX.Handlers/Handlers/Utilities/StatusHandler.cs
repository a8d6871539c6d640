/*
 * Runs a status enquiry for one reference id through the recharge repository and returns its
 * string reply unchanged.
 */
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Utilities
{
    public class StatusHandler : IRequestHandler<StatusRequest, string>
    {
        private readonly IRechargeRepository _rechargeRepository;
        public StatusHandler(IRechargeRepository rechargeRepository)
        {
            _rechargeRepository = rechargeRepository;
        }

        public async Task<string> Handle(StatusRequest request, CancellationToken cancellationToken)
        {
            // The request's lower-case fields userId, tenantId and referenceid are passed by
            // position. The cancellation token is handed on so the repository can stop the enquiry
            // if the caller cancels.
            var response = await _rechargeRepository.StatusEnquiry(request.userId, request.tenantId, request.referenceid, cancellationToken);
            return response;
        }
    }
}
