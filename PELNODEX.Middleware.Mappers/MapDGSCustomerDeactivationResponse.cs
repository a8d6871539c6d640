/*
 * Converts the DGS customer deactivation record into its response, and maps
 * CustomerDeactivateEntity for the nested part of the record.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDGSCustomerDeactivationResponse : Profile
    {
        public MapDGSCustomerDeactivationResponse()
        {
            CreateMap<DGSCustomerDeactivationEntities, DGSCustomerDeactivationResponse > ();
            CreateMap<CustomerDeactivateEntity, CustomerDeactivateResponse > ();
        }
    }
}
