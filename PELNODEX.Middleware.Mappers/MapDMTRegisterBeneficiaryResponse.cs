/*
 * Converts the DMT beneficiary registration record into its response, with
 * RegisterBeneficiaryEntity mapped for the nested beneficiary data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTRegisterBeneficiaryResponse : Profile
    {
        public MapDMTRegisterBeneficiaryResponse()
        {
            CreateMap<DMTRegisterBeneficiaryEntities, DMTRegisterBeneficiaryResponse > ();
            CreateMap<RegisterBeneficiaryEntity, RegisterBeneficiaryResponse > ();
        }
    }
}
