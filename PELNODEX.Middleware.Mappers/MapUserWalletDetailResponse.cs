/*
 * Maps user wallet details entities to their response by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapUserWalletDetailResponse : Profile
{
    public MapUserWalletDetailResponse()
    {
        CreateMap<UserWalletDetailsEntity, GetUserWalletDetailsResponse>();
    }
}
