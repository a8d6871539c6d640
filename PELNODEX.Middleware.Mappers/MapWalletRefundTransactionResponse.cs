/*
 * Maps refund transaction entities to responses by member name, with the second map converting
 * nested RefundTransEntity values.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapWalletRefundTransactionResponse : Profile
{
    public MapWalletRefundTransactionResponse()
    
    {
        CreateMap<WalletRefundTransactionEntities, RefundTransactionResponse>();
        
        CreateMap<RefundTransEntity, RefundTransResponse>();
    }
}
