/*
 * Converts the DTH info record into its utilities response by copying same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Utilities;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDTHInfoResponse : Profile
    {
        public MapDTHInfoResponse()
        {
            CreateMap<DTHInfoEntities, DTHInfoResponse > ();
        }
    }
}
