/*
 * Converts the gold and silver transaction status record into its response, and maps
 * TransactionStatusDataEntity for the nested data part.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapBuyGoldSilverTransactionStatusResponse : Profile
    {
        public MapBuyGoldSilverTransactionStatusResponse()
        {
            CreateMap<BuyGoldSilverTransactionStatusEntities, BuyGoldSilverTransactionStatusResponse > ();
            CreateMap<TransactionStatusDataEntity, TransactionStatusDataResponse > ();
        }
    }
}
