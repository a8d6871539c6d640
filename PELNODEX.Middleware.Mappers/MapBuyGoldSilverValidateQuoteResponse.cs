/*
 * Converts the gold and silver quote validation record into its response type by copying
 * same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapBuyGoldSilverValidateQuoteResponse : Profile
    {
        public MapBuyGoldSilverValidateQuoteResponse()
        {
            CreateMap<BuyGoldSilverValidateQuoteEntities, BuyGoldSilverValidateQuoteResponse > ();
        }
    }
}
