/*
 * Converts a DistributorEntities record into a GetDistributorResponse by copying same-named
 * properties.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDistributorResponse : Profile
    {
        public MapDistributorResponse()
        {
            CreateMap<DistributorEntities, GetDistributorResponse>();
        }
    }
}
