/*
 * Converts the AEPS bank 2 WihdrawwithAuthencity record into its response, copying properties
 * whose names match by AutoMapper convention.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAEPSBank2WihdrawwithAuthencityResponse : Profile
    {
        public MapAEPSBank2WihdrawwithAuthencityResponse()
        {
            CreateMap<AEPSBank2WihdrawwithAuthencityEntities, AEPSBank2WihdrawwithAuthencityResponse > ();
        }
    }
}
