/*
 * Converts the AEPS bank 2 merchant location update record into its response type, copying
 * same-named properties by convention.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAEPSBank2MerchantLocationUpdateResponse : Profile
    {
        public MapAEPSBank2MerchantLocationUpdateResponse()
        {
            CreateMap<AEPSBank2MerchantLocationUpdateEntities, AEPSBank2MerchantLocationUpdateResponse > ();
        }
    }
}
