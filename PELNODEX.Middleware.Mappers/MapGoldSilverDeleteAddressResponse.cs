/*
 * Converts the gold and silver address deletion record into its response type by copying
 * same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapGoldSilverDeleteAddressResponse : Profile
    {
        public MapGoldSilverDeleteAddressResponse()
        {
            CreateMap<GoldSilverDeleteAddressEntities, GoldSilverDeleteAddressResponse > ();
        }
    }
}
