/*
 * Turns a FinoCMSGenerateUrlRequest sent through MediatR into a response: the request goes
 * unchanged to the wallet repository, and the entity that comes back is mapped by AutoMapper into
 * the contract type returned to the caller.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Repository.Entities;
using MediatR;

namespace PELNODEX.Handlers.Handlers.Wallet
{
    public class FinoCMSGenerateUrlHandler : IRequestHandler<FinoCMSGenerateUrlRequest, FinoCMSGenerateUrlResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;

        public FinoCMSGenerateUrlHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// Mapping starts only after the awaited repository call completes, so an exception from
        /// the repository reaches the caller with no mapping done.
        /// </summary>
        public async Task<FinoCMSGenerateUrlResponse> Handle(FinoCMSGenerateUrlRequest request, CancellationToken cancellationToken)
        {
            FinoCMSGenerateUrlEntities repositoryResponse = await _iWalletRepository.GetFinoCMSGenerateUrlAsync(request, cancellationToken);
            return _mapper.Map<FinoCMSGenerateUrlResponse>(repositoryResponse);
        }
    }
}
