/*
 * Converts the gold and silver send-OTP record into its response, with SendOTPDataEntity mapped
 * for the nested data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapBuyGoldSilverSendOTPResponse : Profile
    {
        public MapBuyGoldSilverSendOTPResponse()
        {
            CreateMap<BuyGoldSilverSendOTPEntities, BuyGoldSilverSendOTPResponse > ();
            CreateMap<SendOTPDataEntity, SendOTPDataResponse > ();
        }
    }
}
