/*
 * Converts the AEPS bank 2 enquiry record into its response, with AutoMapper copying properties of
 * matching name.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.AEPS;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAEPSBank2EnquiryResponse : Profile
    {
        public MapAEPSBank2EnquiryResponse()
        {
            CreateMap<AEPSBank2EnquiryEntities, AEPSBank2EnquiryResponse>();
        }
    }
}
