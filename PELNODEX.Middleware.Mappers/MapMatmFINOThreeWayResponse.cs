/*
 * Converts the Matm three-way record into its response type, copying same-named properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.FinoMATM;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapMatmFINOThreeWayResponse : Profile
    {
        public MapMatmFINOThreeWayResponse()
        {
            CreateMap<MatmFINOThreeWayEntities, MatmFINOThreeWayResponse > ();
        }
    }
}
