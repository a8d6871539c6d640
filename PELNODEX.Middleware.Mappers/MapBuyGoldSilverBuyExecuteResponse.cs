/*
 * Converts the gold and silver buy-execute record into its response, with BuyExecuteDataEntity
 * mapped for the nested data part.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapBuyGoldSilverBuyExecuteResponse : Profile
    {
        public MapBuyGoldSilverBuyExecuteResponse()
        {
            CreateMap<BuyGoldSilverBuyExecuteEntities, BuyGoldSilverBuyExecuteResponse > ();
            CreateMap<BuyExecuteDataEntity, BuyExecuteDataResponse > ();
        }
    }
}
