/*
 * Maps the user-details-by-id entity to its response by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapUserDetailByIdResponse : Profile
{
    public MapUserDetailByIdResponse()
    {
        CreateMap<UserDetailsByIdEntity, GetUserDetailsByIdResponse>();
    }
}
