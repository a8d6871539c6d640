/*
 * Maps user detail entities to responses by member name, with the outlet map handling nested
 * UserOutletEntity values.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapUserDetailResponse : Profile
{
    public MapUserDetailResponse()
    {
        CreateMap<UserDetailEntity, UserDetailResponse>();
        CreateMap<UserOutletEntity, UserOutletResponse>();
    }
}
