/*
 * Converts the DMT transaction record into its response type by copying same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTTransactionResponse : Profile
    {
        public MapDMTTransactionResponse()
        {
            CreateMap<DMTTransactionEntities, DMTTransactionResponse > ();
        }
    }
}
