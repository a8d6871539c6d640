/*
 * Serves BuyGoldSilverTransactionStatusRequest messages for MediatR by delegating to the digital
 * gold/silver repository and mapping the returned value into
 * BuyGoldSilverTransactionStatusResponse with AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class BuyGoldSilverTransactionStatusHandler : IRequestHandler<BuyGoldSilverTransactionStatusRequest, BuyGoldSilverTransactionStatusResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public BuyGoldSilverTransactionStatusHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// Calling this repeatedly with the same request just repeats the repository call; no
        /// result is kept between calls.
        /// </summary>
        public async Task<BuyGoldSilverTransactionStatusResponse> Handle(BuyGoldSilverTransactionStatusRequest request, CancellationToken cancellationToken) {
            var response = await _iDigitalGoldSilverRepository.GetBuyGoldSilverTransactionStatusAsync(request, cancellationToken);
            // Map needs a configured map from the repository's return type to this response type;
            // without one AutoMapper throws.
            return _mapper.Map<BuyGoldSilverTransactionStatusResponse>(response);
        }
    }
}
