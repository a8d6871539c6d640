/*
 * Serves DMTFetchBeneficiaryRequest through MediatR. The request object goes unchanged to the DMT
 * repository, and AutoMapper projects the returned entity onto DMTFetchBeneficiaryResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DMT
{
    public class DMTFetchBeneficiaryHandler
    : IRequestHandler<DMTFetchBeneficiaryRequest, DMTFetchBeneficiaryResponse>
    {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTFetchBeneficiaryHandler(IDMTRepository iDMTRepository, IMapper mapper)
        {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTFetchBeneficiaryResponse> Handle(
            DMTFetchBeneficiaryRequest request,
            CancellationToken cancellationToken)
        {
            // Cancellation is honoured only as far as the repository passes the token on; the
            // handler itself never checks it.
            var result = await _iDMTRepository.GetDMTFetchBeneficiaryAsync(
                request,
                cancellationToken);

            return _mapper.Map<DMTFetchBeneficiaryResponse>(result);
        }
    }
}
