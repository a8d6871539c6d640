/*
 * Registers an agent through the wallet repository: the whole request goes in, and the
 * repository's result is mapped to the registration response.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Wallet
{
    public class AgentRegistrationHandler : IRequestHandler<AgentRegistrationRequest, AgentRegistrationResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;
        public AgentRegistrationHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// No field of the request is read here; the repository gets the complete object. The
        /// mapping step needs an AutoMapper map from the repository's return type to
        /// AgentRegistrationResponse, or Map throws at run time.
        /// </summary>
        public async Task<AgentRegistrationResponse> Handle(AgentRegistrationRequest request, CancellationToken cancellationToken)
        {
            var response = await _iWalletRepository.GetAgentRegistrationAsync(request, cancellationToken);
            var result = _mapper.Map<AgentRegistrationResponse>(response);
            return result;
        }
    }
}
