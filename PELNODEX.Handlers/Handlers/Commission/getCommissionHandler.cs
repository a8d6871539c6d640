/*
 * Looks up commission settings for a service code and role and returns the repository's
 * CommissionResponse as is, with no mapping step.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.CommissionSetUp;
using PELNODEX.Contract.Responses.Commission;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Commission
{
    public class getCommissionHandler : IRequestHandler<getCommissionRequest, CommissionResponse>
    {
        private readonly ICommissionRepository _commissionRepository;
        private readonly IMapper _mapper;

        public getCommissionHandler(ICommissionRepository commissionRepository, IMapper mapper)
        {
            _commissionRepository = commissionRepository;
            _mapper = mapper;
        }
        public async Task<CommissionResponse> Handle(getCommissionRequest request, CancellationToken cancellationToken)
        {
            // ServiceCode and Role are the only request values passed to the repository, and the
            // cancellation token is not forwarded.
            return await _commissionRepository.GetCommissionAsync(request.ServiceCode,request.Role);
        }
    }
}
