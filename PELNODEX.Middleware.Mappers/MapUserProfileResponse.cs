/*
 * Maps user profile entities to their response by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapUserProfileResponse : Profile
{
    public MapUserProfileResponse()
    {
        CreateMap<UserProfileEntities, UserProfileResponse>();
    }
}
