/*
 * Passes a BuyGoldSilverGetQuotationRequest from MediatR straight to the digital gold/silver
 * repository and converts the repository's answer into BuyGoldSilverGetQuotationResponse through
 * AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class BuyGoldSilverGetQuotationHandler : IRequestHandler<BuyGoldSilverGetQuotationRequest, BuyGoldSilverGetQuotationResponse> {
        /// <summary>
        /// Injected repository that performs the call this handler delegates to.
        /// </summary>
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public BuyGoldSilverGetQuotationHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The handler keeps no state between calls, so every quotation request makes a fresh
        /// repository call; nothing is cached here.
        /// </summary>
        public async Task<BuyGoldSilverGetQuotationResponse> Handle(BuyGoldSilverGetQuotationRequest request, CancellationToken cancellationToken) {
            var response = await _iDigitalGoldSilverRepository.GetBuyGoldSilverGetQuotationAsync(request, cancellationToken);
            return _mapper.Map<BuyGoldSilverGetQuotationResponse>(response);
        }
    }
}
