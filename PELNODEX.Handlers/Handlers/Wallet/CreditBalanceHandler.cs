/*
 * Credits a balance through the wallet repository and returns the repository's string reply
 * without mapping.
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
    public class CreditBalanceHandler : IRequestHandler<CreditBalanceRequest, string>
    {
        private readonly IWalletRepository _iWalletRepository;
        public CreditBalanceHandler(IWalletRepository iWalletRepository)
        {
            _iWalletRepository = iWalletRepository;
        }

        public async Task<string> Handle(CreditBalanceRequest request, CancellationToken cancellationToken)
        {
            // userId, tenantId and body are passed in that order. The body is not inspected or
            // parsed here, so the repository sees it exactly as the caller sent it.
            var response = await _iWalletRepository.CreditBalance(request.userId,request.tenantId,request.body, cancellationToken);
            return response;
        }
    }
}
