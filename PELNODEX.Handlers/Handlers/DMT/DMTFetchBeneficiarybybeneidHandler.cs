/*
 * Handles DMTFetchBeneficiarybybeneidRequest via MediatR. It hands the request and token to the
 * DMT repository and maps the returned entity to DMTFetchBeneficiarybybeneidResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DMT
{
    public class DMTFetchBeneficiarybybeneidHandler
    : IRequestHandler<DMTFetchBeneficiarybybeneidRequest, DMTFetchBeneficiarybybeneidResponse>
    {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTFetchBeneficiarybybeneidHandler(IDMTRepository iDMTRepository, IMapper mapper)
        {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTFetchBeneficiarybybeneidResponse> Handle(
            DMTFetchBeneficiarybybeneidRequest request,
            CancellationToken cancellationToken)
        {
            var result = await _iDMTRepository.GetDMTFetchBeneficiarybybeneidAsync(
                request,
                cancellationToken);

            // By default, AutoMapper's Map returns null for a null source object. If the
            // repository returns null, callers get a null response rather than an empty one.
            return _mapper.Map<DMTFetchBeneficiarybybeneidResponse>(result);
        }
    }
}
