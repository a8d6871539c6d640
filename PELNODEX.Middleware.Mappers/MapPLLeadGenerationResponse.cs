/*
 * Converts lead generation entities to response contracts by member name, with the second map
 * handling nested lead data values.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapPLLeadGenerationResponse : Profile
{
    public MapPLLeadGenerationResponse()
    {
        CreateMap<PLLeadGenerationEntities, PLLeadGenerationResponse>();
        CreateMap<PLLeadDataEntity, PLLeadDataResponse>();
    }
}
