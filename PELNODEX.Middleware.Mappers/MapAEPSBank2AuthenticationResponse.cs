/*
 * Converts the AEPS bank 2 authentication record into its response type, copying properties whose
 * names match by convention.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAEPSBank2AuthenticationResponse : Profile
    {
        public MapAEPSBank2AuthenticationResponse()
        {
            CreateMap<AEPSBank2AuthenticationEntities, AEPSBank2AuthenticationResponse>();
        }
    }
}
