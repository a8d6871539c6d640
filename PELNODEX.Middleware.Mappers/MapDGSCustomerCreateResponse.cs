/*
 * Converts the DGS customer creation record into its response, with CustomerCreateEntity mapped
 * for the nested customer data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDGSCustomerCreateResponse : Profile
    {
        public MapDGSCustomerCreateResponse()
        {
            CreateMap<DGSCustomerCreateEntities, DGSCustomerCreateResponse > ();
            CreateMap<CustomerCreateEntity, CustomerCreateResponse > ();
        }
    }
}
