/*
 * Converts the CMS transaction enquiry record into its response, and the StatusEnqEntity map
 * handles nested status parts when the outer record carries them.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAirtelCMSTransactionEnquiryResponse : Profile
    {
        public MapAirtelCMSTransactionEnquiryResponse()
        {
            CreateMap<AirtelCMSTransactionEnquiryEntities, AirtelCMSTransactionEnquiryResponse > ();
            CreateMap<StatusEnqEntity, StatusEnqResponse > ();
        }
    }
}
