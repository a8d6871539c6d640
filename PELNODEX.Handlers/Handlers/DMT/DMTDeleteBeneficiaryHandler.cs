/*
 * Handles DMTDeleteBeneficiaryRequest for MediatR. The full request and the cancellation token go
 * to the DMT repository, and AutoMapper turns the repository's result into a
 * DMTDeleteBeneficiaryResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DMT
{
    public class DMTDeleteBeneficiaryHandler
    : IRequestHandler<DMTDeleteBeneficiaryRequest, DMTDeleteBeneficiaryResponse>
    {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTDeleteBeneficiaryHandler(IDMTRepository iDMTRepository, IMapper mapper)
        {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTDeleteBeneficiaryResponse> Handle(
            DMTDeleteBeneficiaryRequest request,
            CancellationToken cancellationToken)
        {
            // The handler does not check the outcome, so success or failure reaches the caller
            // only through the fields the mapped response carries.
            var result = await _iDMTRepository.GetDMTDeleteBeneficiaryAsync(
                request,
                cancellationToken);

            return _mapper.Map<DMTDeleteBeneficiaryResponse>(result);
        }
    }
}
