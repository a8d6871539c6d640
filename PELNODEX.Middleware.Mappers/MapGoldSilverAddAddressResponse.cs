/*
 * Converts the gold and silver add-address record into its response, with AddAddressEntity mapped
 * for the nested address data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapGoldSilverAddAddressResponse : Profile
    {
        public MapGoldSilverAddAddressResponse()
        {
            CreateMap<GoldSilverAddAddressEntities, GoldSilverAddAddressResponse > ();
            CreateMap<AddAddressEntity, AddAddressResponse > ();
        }
    }
}
