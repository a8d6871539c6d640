/*
 * Maps user service count entities to their response by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapUserServiceCountsResponse : Profile
{
    public MapUserServiceCountsResponse()
    {
        CreateMap<GetUserServiceCountsEntities, GetUserServiceCountsResponse>();
    }
}
