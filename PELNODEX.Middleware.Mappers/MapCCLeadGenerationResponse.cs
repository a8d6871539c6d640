/*
 * Converts the credit card lead generation record into its response, with CCLeadDataEntity mapped
 * for the nested lead data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapCCLeadGenerationResponse : Profile
    {
        public MapCCLeadGenerationResponse()
        {
            CreateMap<CCLeadGenerationEntities, CCLeadGenerationResponse > ();
            CreateMap<CCLeadDataEntity, CCLeadDataResponse > ();
        }
    }
}
