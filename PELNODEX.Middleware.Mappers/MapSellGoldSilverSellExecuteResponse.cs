/*
 * Converts sell-execute entities to responses by member name, with the inner map handling nested
 * SellExecuteDataEntity values.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapSellGoldSilverSellExecuteResponse : Profile
{
    public MapSellGoldSilverSellExecuteResponse()
    {
        CreateMap<SellGoldSilverSellExecuteEntities, SellGoldSilverSellExecuteResponse>();
        
        CreateMap<SellExecuteDataEntity, SellExecuteDataResponse>();
    }
}
