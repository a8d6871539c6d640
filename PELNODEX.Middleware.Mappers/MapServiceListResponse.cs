/*
 * Maps a service list entity to its response by pairing members by name.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapServiceListResponse : Profile
{
    public MapServiceListResponse()
    {
        CreateMap<ServiceListEntity, GetServiceListResponse>();
    }
}
