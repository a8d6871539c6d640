/*
 * Maps fund transfer status entities to responses by member name, with the second map converting
 * nested FundTransEntity values.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapWalletFundTransferStatusResponse : Profile
{
    public MapWalletFundTransferStatusResponse()
    {
        CreateMap<WalletFundTransferStatusEntities, FundTransferStatusResponse>();

        CreateMap<FundTransEntity, FundTransResponse>();
    }
}
