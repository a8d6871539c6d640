/*
 * Converts the DMT beneficiary fetch record into its response, with FetchBeneficiaryEntity mapped
 * for the nested beneficiary data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTFetchBeneficiaryResponse : Profile
    {
        public MapDMTFetchBeneficiaryResponse()
        {
            CreateMap<DMTFetchBeneficiaryEntities, DMTFetchBeneficiaryResponse > ();
            CreateMap<FetchBeneficiaryEntity, FetchBeneficiaryResponse > ();
        }
    }
}
