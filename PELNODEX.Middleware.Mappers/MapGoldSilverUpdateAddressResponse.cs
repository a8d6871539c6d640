/*
 * Converts the gold and silver address update record into its response, with UpdateAddressEntity
 * mapped for the nested address data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapGoldSilverUpdateAddressResponse : Profile
    {
        public MapGoldSilverUpdateAddressResponse()
        {
            CreateMap<GoldSilverUpdateAddressEntities, GoldSilverUpdateAddressResponse > ();
            CreateMap<UpdateAddressEntity, UpdateAddressResponse > ();
        }
    }
}
