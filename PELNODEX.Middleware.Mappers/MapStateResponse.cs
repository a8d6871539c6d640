/*
 * Maps a state entity to its response by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapStateResponse : Profile
{
    public MapStateResponse()
    {
        CreateMap<StateEntities, StateResponse>();
    }
}
