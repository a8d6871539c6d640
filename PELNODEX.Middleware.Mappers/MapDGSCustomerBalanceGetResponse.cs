/*
 * Converts the DGS customer balance record into its response, with CustomerBalanceGetEntity mapped
 * for the nested balance data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDGSCustomerBalanceGetResponse : Profile
    {
        public MapDGSCustomerBalanceGetResponse()
        {
            CreateMap<DGSCustomerBalanceGetEntities, DGSCustomerBalanceGetResponse > ();
            CreateMap<CustomerBalanceGetEntity, CustomerBalanceGetResponse > ();
        }
    }
}
