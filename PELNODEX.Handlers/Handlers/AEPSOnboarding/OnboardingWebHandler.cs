/*
 * Serves the web onboarding request by passing it unchanged to IAEPSOnboardingRepository and
 * mapping the returned object to OnboardingWebResponse with AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.AEPSOnboarding;
using PELNODEX.Contract.Responses.AEPSOnboarding;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.AEPSOnboarding
{
    public class OnboardingWebHandler : IRequestHandler<OnboardingWebRequest, OnboardingWebResponse>
    {
        private readonly IAEPSOnboardingRepository _iAEPSOnboardingRepository;
        private readonly IMapper _mapper;

        public OnboardingWebHandler(IAEPSOnboardingRepository iAEPSOnboardingRepository, IMapper mapper)
        {
            _iAEPSOnboardingRepository = iAEPSOnboardingRepository;
            _mapper = mapper;
        }

        public async Task<OnboardingWebResponse> Handle(OnboardingWebRequest request, CancellationToken cancellationToken)
        {
            // With no try/catch, repository, mapping or cancellation exceptions propagate
            // unwrapped to the MediatR caller.
            var rs = await _iAEPSOnboardingRepository.GetOnboardingWebAsync(request, cancellationToken);
            var response = _mapper.Map<OnboardingWebResponse>(rs);
            return response;
        }
    }
}
