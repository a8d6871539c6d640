/*
 * Maps wallet load status entities to responses by member name, with the second map converting
 * nested WalletLoadEntity values.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapWalletLoadStatusResponse : Profile
{
    public MapWalletLoadStatusResponse()
    {
        CreateMap<WalletLoadStatusEntities, WalletLoadStatusResponse>();
        
        CreateMap<WalletLoadEntity, WalletLoadResponse>();
    }
}
