/*
 * Converts the AEPS bank 2 mini-statement record into its response, and the second map lets
 * AutoMapper convert any nested MinistatementEntity member or list into MinistateResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAEPSBank2MinistatementResponse : Profile
    {
        public MapAEPSBank2MinistatementResponse()
        {
            CreateMap<AEPSBank2MinistatementEntities, AEPSBank2MinistatementResponse > ();
            CreateMap<MinistatementEntity, MinistateResponse > ();
        }
    }
}
