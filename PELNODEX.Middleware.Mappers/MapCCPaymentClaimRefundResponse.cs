/*
 * Converts the credit card payment refund claim record into its response type, copying properties
 * that share names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapCCPaymentClaimRefundResponse : Profile
    {
        public MapCCPaymentClaimRefundResponse()
        {
            CreateMap<CCPaymentClaimRefundEntities, CCPaymentClaimRefundResponse > ();
        }
    }
}
