/*
 * Converts the credit card payment refund OTP record into its response, copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapCCPaymentRefundOtpResponse : Profile
    {
        public MapCCPaymentRefundOtpResponse()
        {
            CreateMap<CCPaymentRefundOtpEntities, CCPaymentRefundOtpResponse > ();
        }
    }
}
