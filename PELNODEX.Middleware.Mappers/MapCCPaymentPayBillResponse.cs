/*
 * Converts the credit card bill payment record into its response type by copying properties of
 * matching name.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapCCPaymentPayBillResponse : Profile
    {
        public MapCCPaymentPayBillResponse()
        {
            CreateMap<CCPaymentPayBillEntities, CCPaymentPayBillResponse > ();
        }
    }
}
