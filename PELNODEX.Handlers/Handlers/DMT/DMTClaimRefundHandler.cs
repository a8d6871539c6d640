/*
 * Handles DMTClaimRefundRequest for MediatR. The DMT repository receives the whole request and the
 * cancellation token, and AutoMapper converts the entity it returns into the response contract.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared.Configurations;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DMT
{
    public class DMTClaimRefundHandler
    : IRequestHandler<DMTClaimRefundRequest, DMTClaimRefundResponse>
    {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTClaimRefundHandler(IDMTRepository iDMTRepository, IMapper mapper)
        {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTClaimRefundResponse> Handle(
            DMTClaimRefundRequest request,
            CancellationToken cancellationToken)
        {
            var result = await _iDMTRepository.GetDMTClaimRefundAsync(
                request,
                cancellationToken);

            // AutoMapper needs a map from the repository's result type to DMTClaimRefundResponse.
            // If no such map is configured, the call throws at run time instead of returning a
            // response.
            return _mapper.Map<DMTClaimRefundResponse>(result);
        }
    }
}
