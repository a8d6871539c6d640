/*
 * Lets AutoMapper turn an AddUserInfoEntity record into an AddUserInfoResponse by copying
 * properties that share names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers
{
    public class MapAddUserInfoResponse : Profile
    {
        public MapAddUserInfoResponse()
        {
            CreateMap<AddUserInfoEntity, AddUserInfoResponse>();
        }
    }
}
