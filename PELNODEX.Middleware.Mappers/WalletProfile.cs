/*
 * AutoMapper profiles that copy matching members from the Fino CMS wallet entities for URL
 * generation and status enquiry onto their contract response types.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    #region Wallet

    public class MapFinoCMSGenerateUrlResponse : Profile
    {
        public MapFinoCMSGenerateUrlResponse()
        {
            CreateMap<FinoCMSGenerateUrlEntities, FinoCMSGenerateUrlResponse>();
        }
    }

    public class MapFinoCMSStatusEnquiryResponse : Profile
    {
        public MapFinoCMSStatusEnquiryResponse()
        {
            CreateMap<FinoCMSStatusEnquiryEntities, FinoCMSStatusEnquiryResponse>();
            // AutoMapper maps a pair of types only when a map for it is registered, so this pair
            // needs its own map.
            CreateMap<StatusEnqEntity,StatusEnqResponse>();
        }
    }
    #endregion

}
