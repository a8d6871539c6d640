/*
 * Looks up the status of a fund transfer through the wallet repository and maps the repository's
 * result to FundTransferStatusResponse.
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
    public class WalletFundTransferStatusHandler : IRequestHandler<FundTransferStatusRequest, FundTransferStatusResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;
        public WalletFundTransferStatusHandler(IWalletRepository iWalletRepository, IMapper mapper )
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }
        /// <summary>
        /// The class is named for the wallet, but its request and response are the
        /// FundTransferStatus types. MediatR matches handlers on those generic arguments, so a
        /// FundTransferStatusRequest sent through the mediator lands here.
        /// </summary>
        public async Task<FundTransferStatusResponse> Handle(FundTransferStatusRequest request, CancellationToken cancellationToken)
        {
            var response = await _iWalletRepository.GetFundTransferStatusAsync(request, cancellationToken);
            var result = _mapper.Map<FundTransferStatusResponse>(response);
            return result;
        }
    }
}
