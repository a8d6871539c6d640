/*
 * Converts the DMT beneficiary deletion record into its response type by copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTDeleteBeneficiaryResponse : Profile
    {
        public MapDMTDeleteBeneficiaryResponse()
        {
            CreateMap<DMTDeleteBeneficiaryEntities, DMTDeleteBeneficiaryResponse > ();
        }
    }
}
