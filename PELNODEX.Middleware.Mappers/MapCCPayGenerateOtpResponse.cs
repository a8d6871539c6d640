/*
 * Converts the credit card payment OTP generation record into its response by copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapCCPayGenerateOtpResponse : Profile
    {
        public MapCCPayGenerateOtpResponse()
        {
            CreateMap<CCPayGenerateOtpEntities, CCPayGenerateOtpResponse > ();
        }
    }
}
