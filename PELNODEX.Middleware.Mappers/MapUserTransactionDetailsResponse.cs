/*
 * Maps a user transaction details entity to its response by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapUserTransactionDetailsResponse : Profile
{
    public MapUserTransactionDetailsResponse()
    {
        CreateMap<UserTransactionDetailsEntity, GetUserTrasactionDetailsResponse>();
    }
}
