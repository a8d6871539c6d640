/*
 * Converts a DistrictEntities record into a DistrictResponse, copying properties whose names
 * match.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.BusBooking;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapDistrictResponse : Profile
    {
        public MapDistrictResponse()
        {
            CreateMap<DistrictEntities, DistrictResponse>();
        }
    }
}
