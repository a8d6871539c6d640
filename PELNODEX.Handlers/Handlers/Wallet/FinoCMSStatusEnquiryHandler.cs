/*
 * Answers a FinoCMSStatusEnquiryRequest dispatched by MediatR in two steps: the wallet repository
 * receives the request as is, and AutoMapper maps its entity result into the response contract;
 * the class keeps no state beyond these two injected services.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Contract.Responses.Wallet;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Repository.Entities;
using MediatR;

namespace PELNODEX.Handlers.Handlers.Wallet
{
    public class FinoCMSStatusEnquiryHandler : IRequestHandler<FinoCMSStatusEnquiryRequest, FinoCMSStatusEnquiryResponse>
    {
        private readonly IWalletRepository _iWalletRepository;
        private readonly IMapper _mapper;

        public FinoCMSStatusEnquiryHandler(IWalletRepository iWalletRepository, IMapper mapper)
        {
            _iWalletRepository = iWalletRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The cancellation token is passed on to the repository call, which is the only awaited
        /// work here.
        /// </summary>
        public async Task<FinoCMSStatusEnquiryResponse> Handle(FinoCMSStatusEnquiryRequest request, CancellationToken cancellationToken)
        {
            FinoCMSStatusEnquiryEntities repositoryResponse = await _iWalletRepository.GetFinoCMSStatusEnquiryAsync(request, cancellationToken);
            return _mapper.Map<FinoCMSStatusEnquiryResponse>(repositoryResponse);
        }
    }
}
