/*
 * Converts the DGS customer profile update record into its response, and the UpdateDataEntity,
 * billing address and delivery address maps cover those nested parts wherever they appear.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDGSCustomerUpdateProfileResponse : Profile
    {
        public MapDGSCustomerUpdateProfileResponse()
        {
            CreateMap<DGSCustomerUpdateProfileEntities, DGSCustomerUpdateProfileResponse > ();
            CreateMap<UpdateDataEntity, UpdateDataResponse > ();
            CreateMap<BillingAddrEntity, BillingAddrResponse > ();
            CreateMap<DeliveryAddrEntity, DeliveryAddrResponse > ();
        }
    }
}
