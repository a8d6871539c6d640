/*
 * Converts the DMT transaction status record into its response type by copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTTransactionStatusResponse : Profile
    {
        public MapDMTTransactionStatusResponse()
        {
            CreateMap<DMTTransactionStatusEntities, DMTTransactionStatusResponse > ();
        }
    }
}
