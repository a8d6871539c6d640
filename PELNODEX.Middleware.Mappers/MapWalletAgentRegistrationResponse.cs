/*
 * Maps wallet agent registration entities to the agent registration response by matching member
 * names.
 */
using AutoMapper;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;

namespace PELNODEX.Middleware.Mappers;

public class MapWalletAgentRegistrationResponse : Profile
{
    public MapWalletAgentRegistrationResponse()
    {
        CreateMap<WalletAgentRegistrationEntities, AgentRegistrationResponse>();
    }
}
