/*
 * Forwards a SellGoldSilverSellQuotationRequest to the digital gold/silver repository and converts
 * the repository's answer to SellGoldSilverSellQuotationResponse with AutoMapper, with no logic in
 * between.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class SellGoldSilverSellQuotationHandler : IRequestHandler<SellGoldSilverSellQuotationRequest, SellGoldSilverSellQuotationResponse> {
        /// <summary>
        /// Injected repository that performs the call this handler delegates to.
        /// </summary>
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public SellGoldSilverSellQuotationHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The cancellation token is handed to the repository, so how cancellation behaves depends
        /// on that call; this method never checks the token itself.
        /// </summary>
        public async Task<SellGoldSilverSellQuotationResponse> Handle(SellGoldSilverSellQuotationRequest request, CancellationToken cancellationToken) {
            var response = await _iDigitalGoldSilverRepository.GetSellGoldSilverSellQuotationAsync(request, cancellationToken);
            return _mapper.Map<SellGoldSilverSellQuotationResponse>(response);
        }
    }
}
