/*
 * Converts the gold and silver address listing record into its response, and the data, billing
 * address and delivery address maps let AutoMapper convert those nested parts.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapGoldSilverAddressListingResponse : Profile
    {
        public MapGoldSilverAddressListingResponse()
        {
            CreateMap<GoldSilverAddressListingEntities, GoldSilverAddressListingResponse > ();
            CreateMap<AddAddressDataEntity, AddAddressDataResponse > ();
            CreateMap<BillAddressEntity, BillAddressResponse > ();
            CreateMap<DelAddressEntity, DelAddressResponse > ();
        }
    }
}
