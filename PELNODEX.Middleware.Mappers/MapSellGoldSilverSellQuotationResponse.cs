/*
 * Converts sell-quotation entities to responses by matching member names, with the second map
 * handling nested SellQuotationDataEntity values.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapSellGoldSilverSellQuotationResponse : Profile
{
    public MapSellGoldSilverSellQuotationResponse()
    {
        CreateMap<SellGoldSilverSellQuotationEntities, SellGoldSilverSellQuotationResponse>();
        
        CreateMap<SellQuotationDataEntity, SellQuotationDataResponse>();
    }
}
