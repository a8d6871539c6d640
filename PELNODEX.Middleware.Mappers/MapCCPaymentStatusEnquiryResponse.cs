/*
 * Converts the credit card payment status enquiry record into its response, with StatusDataEntity
 * mapped for the nested status data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapCCPaymentStatusEnquiryResponse : Profile
    {
        public MapCCPaymentStatusEnquiryResponse()
        {
            CreateMap<CCPaymentStatusEnquiryEntities, CCPaymentStatusEnquiryResponse > ();
            CreateMap<StatusDataEntity, StatusDataResponse > ();
        }
    }
}
