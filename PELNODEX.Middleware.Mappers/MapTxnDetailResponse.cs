/*
 * Maps transaction entities to the transaction details response by matching member names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Common;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapTxnDetailResponse : Profile
{
    public MapTxnDetailResponse()
    {
        CreateMap<TransactionEntities, TransactionDetailsResponse>();
    }
}
