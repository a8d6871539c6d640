/*
 * Converts the HLR check record into its utilities response.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Utilities;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapHLRCheckResponse : Profile
    {
        public MapHLRCheckResponse()
        {
            CreateMap<HLRCheckEntities, HLRCheckResponse > ();
            CreateMap<HLRInfoEntity, HLRInfo > ();
        }
    }
}
