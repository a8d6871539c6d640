/*
 * Converts the DGS customer profile record into its response, and the DataEntity, billing address
 * and delivery address maps let AutoMapper convert those nested parts wherever they appear.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDGSCustomerGetprofileResponse : Profile
    {
        public MapDGSCustomerGetprofileResponse()
        {
            CreateMap<DGSCustomerGetprofileEntities, DGSCustomerGetprofileResponse > ();
            CreateMap<DataEntity, DataResponse > ();
            CreateMap<BillingAddressEntity, BillingAddressResponse > ();
            CreateMap<DeliveryAddressEntity, DeliveryAddressResponse > ();
        }
    }
}
