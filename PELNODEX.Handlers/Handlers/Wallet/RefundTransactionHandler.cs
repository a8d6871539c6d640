/*
 * Submits a refund transaction request to the wallet repository and maps what the repository
 * returns to RefundTransactionResponse.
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
    public class RefundTransactionHandler : IRequestHandler<RefundTransactionRequest, RefundTransactionResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;
        public RefundTransactionHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// No fields are checked here, so an incomplete request reaches the repository unchanged.
        /// The mapping then converts the repository's result type into the response contract, which
        /// needs a configured AutoMapper map.
        /// </summary>
        public async Task<RefundTransactionResponse> Handle(RefundTransactionRequest request, CancellationToken cancellationToken)
        {
            var response = await _iWalletRepository.GetRefundTransactionAsync(request, cancellationToken);
            var result = _mapper.Map<RefundTransactionResponse>(response);
            return result;
        }
    }
}
