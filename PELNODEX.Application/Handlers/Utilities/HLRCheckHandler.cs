/*
 * Handles HLRCheckRequest in two steps: fetches the number's lookup entity from the utilities
 * repository by Number and Type, then lets AutoMapper turn it into an HLRCheckResponse.
 */
using AutoMapper;
using PELNODEX.Application.Requests.Utilities;
using PELNODEX.Application.Responses.Utilities;
using PELNODEX.Infrastructure.Interfaces;
using MediatR;

namespace PELNODEX.Application.Handlers.Utilities
{
    public class HLRCheckHandler : IRequestHandler<HLRCheckRequest, HLRCheckResponse>
    {
        private readonly IUtilitiesRepository _utilitiesRepository;

        private readonly IMapper _mapper;
        public HLRCheckHandler(IUtilitiesRepository utilitiesRepository, IMapper mapper)
        {
            _utilitiesRepository = utilitiesRepository;

            _mapper = mapper;
        }

        public async Task<HLRCheckResponse> Handle(HLRCheckRequest request, CancellationToken cancellationToken)
        {
            var HLRCheckEntity = await _utilitiesRepository.HLRCheckAsync(request.Number, request.Type, cancellationToken);
            // Needs an AutoMapper map from the repository's entity type to HLRCheckResponse;
            // without one configured, Map throws at run time.
            return _mapper.Map<HLRCheckResponse>(HLRCheckEntity);
        }
    }
}
