/*
 * Converts the insurance premium status record into its response, including its nested Data part.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.InsurancePremiun;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapInsurancePremiumStatusResponse : Profile
    {
        public MapInsurancePremiumStatusResponse()
        {
            CreateMap<InsurancePremiumStatusEntities, GetInsurancePremiumStatusResponse>();
            // Both namespaces define Data, so each side is fully qualified to avoid an ambiguous
            // reference.
            CreateMap<Repository.Entities.Data, Contract.Responses.InsurancePremiun.Data>();
        }
    }
}
