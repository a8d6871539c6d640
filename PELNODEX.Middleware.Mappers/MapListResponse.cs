/*
 * Converts a ListEntities record into a common ListResponse by copying same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Common;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapListResponse : Profile
    {
        public MapListResponse()
        {
            CreateMap<ListEntities, ListResponse > ();
        }
    }
}
