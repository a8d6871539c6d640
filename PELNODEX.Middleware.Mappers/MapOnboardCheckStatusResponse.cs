/*
 * Converts the AEPS onboarding check-status record into its response type by copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPSOnboarding;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapOnboardCheckStatusResponse : Profile
    {
        public MapOnboardCheckStatusResponse()
        {
            CreateMap<OnboardCheckStatusEntities, OnboardCheckStatusResponse > ();
        }
    }
}
