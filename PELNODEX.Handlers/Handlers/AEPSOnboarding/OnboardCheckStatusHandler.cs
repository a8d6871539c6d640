/*
 * Answers an AEPS onboarding status check. It passes the incoming request unchanged to
 * IAEPSOnboardingRepository and maps whatever comes back to OnboardCheckStatusResponse with
 * AutoMapper.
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
    public class OnboardCheckStatusHandler : IRequestHandler<OnboardCheckStatusRequest, OnboardCheckStatusResponse>
    {
        private readonly IAEPSOnboardingRepository _iAEPSOnboardingRepository;
        private readonly IMapper _mapper;

        public OnboardCheckStatusHandler(IAEPSOnboardingRepository iAEPSOnboardingRepository, IMapper mapper)
        {
            _iAEPSOnboardingRepository = iAEPSOnboardingRepository;
            _mapper = mapper;
        }
        public async Task<OnboardCheckStatusResponse> Handle(OnboardCheckStatusRequest request, CancellationToken cancellationToken)
        {
            // There is no try/catch here, so repository, mapping or cancellation exceptions reach
            // the MediatR caller unwrapped.
            var rs = await _iAEPSOnboardingRepository.GetOnboardCheckStatusAsync(request, cancellationToken);
            var response = _mapper.Map<OnboardCheckStatusResponse>(rs);
            return response;
        }
    }
}
