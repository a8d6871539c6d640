/*
 * Maps user list entities to the user detail response by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapUserListResponse : Profile
{
    public MapUserListResponse()
    {
        CreateMap<UserListEntities, GetUserDetailResponse>();
    }
}
