/*
 * Handles merchant activation in AEPS onboarding. The request's piddata is JSON-serialized, passed
 * through AES.CryptAESIn and written back onto the same request object. The modified request then
 * goes to IAEPSOnboardingRepository, and AutoMapper maps the result to the response.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.AEPSOnboarding;
using PELNODEX.Contract.Responses.AEPSOnboarding;
using PELNODEX.Repository.Interfaces;
using static PELNODEX.Repository.Repositories.ThirdParty;
using MediatR;
using Newtonsoft.Json;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.AEPSOnboarding
{
    public class OnboardingMerchantActivationHandler : IRequestHandler<OnboardingMerchantActivationRequest, OnboardingMerchantActivationResponse>
    {

        private readonly IAEPSOnboardingRepository _iAEPSOnboardingRepository;
        private readonly IMapper _mapper;
        public OnboardingMerchantActivationHandler (IAEPSOnboardingRepository iAEPSOnboardingRepository, IMapper mapper)
        {
            _iAEPSOnboardingRepository = iAEPSOnboardingRepository;
            _mapper = mapper;
        }

        public async Task<OnboardingMerchantActivationResponse> Handle(OnboardingMerchantActivationRequest request, CancellationToken cancellationToken)
        {
          
           

                try
                {
                    // SerializeObject quotes and escapes a string value, so for a string piddata
                    // it is this quoted JSON form that gets encrypted.
                    string data = AES.CryptAESIn(JsonConvert.SerializeObject(request.piddata));
                    // This mutates the caller's request, so anything holding it afterwards sees
                    // the encrypted piddata.
                    request.piddata = data;
                    var rs = await _iAEPSOnboardingRepository.GetOnboardMerchantActivationAsync(request, cancellationToken);
                    var result = _mapper.Map<OnboardingMerchantActivationResponse>(rs);
                    return result;
                }
                catch (Exception ex)
                {
                    // Any failure, including repository and mapping errors, is rethrown under this
                    // message with the cause as InnerException.
                    throw new Exception("Error processing  Encrytion", ex);
                }
            
               
           
        }
    }
}
