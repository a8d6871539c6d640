/*
 * Converts the DMT penny drop record into its response type by copying same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDMTPennyDropResponse : Profile
    {
        public MapDMTPennyDropResponse()
        {
            CreateMap<DMTPennyDropEntities, DMTPennyDropResponse > ();
        }
    }
}
