/*
 * Converts the AEPS onboarding merchant activation record into its response type, copying
 * properties of matching name.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPSOnboarding;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapOnboardingMerchantActivationResponse : Profile
    {
        public MapOnboardingMerchantActivationResponse()
        {
            CreateMap<OnboardingMerchantActivationEntities, OnboardingMerchantActivationResponse > ();
        }
    }
}
