/*
 * Maps a user entity to the UserDto request type by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapUserDTOResponse : Profile
{
    public MapUserDTOResponse()
    {
        CreateMap<UserDTOEntity, UserDto>();
    }
}
