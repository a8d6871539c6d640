/*
 * Serves a MediatR OnboardingWebRequest by handing the whole request to the AEPS repository and
 * converting the entity it returns into the contract response with AutoMapper; the class neither
 * checks nor changes the data itself.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.AEPS
{
    public class OnboardingWebHandler : IRequestHandler<OnboardingWebRequest, OnboardingWebResponse>
    {
        private readonly IAEPSRepository _iAEPSRepository;
        private readonly IMapper _mapper;

        public OnboardingWebHandler(IAEPSRepository iAEPSRepository, IMapper mapper)
        {
            _iAEPSRepository = iAEPSRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The cancellation token is forwarded so a cancelled request can stop the repository call
        /// before any mapping runs.
        /// </summary>
        public async Task<OnboardingWebResponse> Handle(OnboardingWebRequest request, CancellationToken cancellationToken)
        {
            OnboardingWebEntities entitiesResponse = await _iAEPSRepository.GetOnboardingWebAsync(request, cancellationToken);
            return _mapper.Map<OnboardingWebResponse>(entitiesResponse);
        }
    }
}
