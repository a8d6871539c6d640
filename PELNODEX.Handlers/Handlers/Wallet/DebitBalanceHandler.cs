/*
 * Sends a debit-balance request for a user and tenant to the wallet repository and returns the
 * typed balance response it yields directly.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Contract.Responses.Common;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Wallet
{
    public class DebitBalanceHandler : IRequestHandler<DebitBalanceRequest, PaysprintBalanceResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;
        public DebitBalanceHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        public async Task<PaysprintBalanceResponse> Handle(DebitBalanceRequest request, CancellationToken cancellationToken)
        {
            // Only userId and tenantId are read from the request. The repository already returns
            // the response contract type, so no AutoMapper step is applied and the object is
            // passed through as is.
            var response = await _iWalletRepository.DebitBalance(request.userId, request.tenantId, cancellationToken);
            return response;
        }
    }
}
