/*
 * Converts the DMT refund OTP record into its response type, copying same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTRefundOTPResponse : Profile
    {
        public MapDMTRefundOTPResponse()
        {
            CreateMap<DMTRefundOTPEntities, DMTRefundOTPResponse > ();
        }
    }
}
