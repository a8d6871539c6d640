/*
 * Queries the wallet load status through the wallet repository with the full request and maps the
 * result to WalletLoadStatusResponse.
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
    public class WalletLoadStatusHandler : IRequestHandler<WalletLoadStatusRequest, WalletLoadStatusResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;
        public WalletLoadStatusHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The repository is awaited before mapping. Because the whole request object is forwarded,
        /// any new request field reaches the repository without a change to this method.
        /// </summary>
        public async Task<WalletLoadStatusResponse> Handle(WalletLoadStatusRequest request, CancellationToken cancellationToken)
        {
            var response = await _iWalletRepository.GetWalletLoadStatusAsync(request, cancellationToken);
            var result = _mapper.Map<WalletLoadStatusResponse>(response);
            return result;
        }
    }
}
