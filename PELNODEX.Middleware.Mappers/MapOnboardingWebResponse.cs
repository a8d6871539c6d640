/*
 * Converts the AEPS web onboarding record into its response type by copying same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPSOnboarding;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapOnboardingWebResponse : Profile
    {
        public MapOnboardingWebResponse()
        {
            CreateMap<OnboardingWebEntities, OnboardingWebResponse > ();
        }
    }
}
