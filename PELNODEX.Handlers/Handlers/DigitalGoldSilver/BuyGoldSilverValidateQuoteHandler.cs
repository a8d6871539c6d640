/*
 * Handles BuyGoldSilverValidateQuoteRequest through MediatR by awaiting the digital gold/silver
 * repository with the unchanged request, then mapping the repository result to
 * BuyGoldSilverValidateQuoteResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    /// <summary>
    /// The class adds no checks of its own; any validation outcome in the response comes from the
    /// repository result.
    /// </summary>
    public class BuyGoldSilverValidateQuoteHandler : IRequestHandler<BuyGoldSilverValidateQuoteRequest, BuyGoldSilverValidateQuoteResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public BuyGoldSilverValidateQuoteHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            // Dependencies are assigned without null checks, so a null argument fails only when
            // Handle runs.
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<BuyGoldSilverValidateQuoteResponse> Handle(BuyGoldSilverValidateQuoteRequest request, CancellationToken cancellationToken) {
            var response = await _iDigitalGoldSilverRepository.GetBuyGoldSilverValidateQuoteAsync(request, cancellationToken);
            return _mapper.Map<BuyGoldSilverValidateQuoteResponse>(response);
        }
    }
}
