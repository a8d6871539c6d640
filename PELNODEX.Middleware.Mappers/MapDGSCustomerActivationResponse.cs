/*
 * Converts the DGS customer activation record into its response, and maps CustomerActivateEntity
 * to CustomerActivationResponse for the nested part.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDGSCustomerActivationResponse : Profile
    {
        public MapDGSCustomerActivationResponse()
        {
            CreateMap<DGSCustomerActivationEntities, DGSCustomerActivationResponse > ();
            CreateMap<CustomerActivateEntity, CustomerActivationResponse > ();
        }
    }
}
