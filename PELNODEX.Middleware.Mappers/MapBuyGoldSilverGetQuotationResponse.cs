/*
 * Converts the gold and silver quotation record into its response, with a second map for the
 * nested GetQuotationDataEntity data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapBuyGoldSilverGetQuotationResponse : Profile
    {
        public MapBuyGoldSilverGetQuotationResponse()
        {
            CreateMap<BuyGoldSilverGetQuotationEntities, BuyGoldSilverGetQuotationResponse > ();
            CreateMap<GetQuotationDataEntity, GetQuotationDataResponse > ();
        }
    }
}
