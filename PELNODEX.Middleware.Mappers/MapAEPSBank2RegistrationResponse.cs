/*
 * Converts the AEPS bank 2 registration record into its response type by copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAEPSBank2RegistrationResponse : Profile
    {
        public MapAEPSBank2RegistrationResponse()
        {
            CreateMap<AEPSBank2RegistrationEntities, AEPSBank2RegistrationResponse > ();
        }
    }
}
