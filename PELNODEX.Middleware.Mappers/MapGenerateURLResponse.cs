/*
 * Converts the wallet generate-URL record into its response, with GenURLEntity mapped to
 * GenURLResponse for the nested URL data.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapGenerateURLResponse : Profile
    {
        public MapGenerateURLResponse()
        {
            CreateMap<WalletGenerateURLEntities, GenerateURLResponse > ();
            CreateMap<GenURLEntity, GenURLResponse > ();
        }
    }
}
