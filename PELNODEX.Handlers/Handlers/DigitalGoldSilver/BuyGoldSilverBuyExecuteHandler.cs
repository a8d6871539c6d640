/*
 * Handles BuyGoldSilverBuyExecuteRequest messages dispatched by MediatR: the request goes
 * unchanged to IDigitalGoldSilverRepository, and AutoMapper maps the returned object to
 * BuyGoldSilverBuyExecuteResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class BuyGoldSilverBuyExecuteHandler : IRequestHandler<BuyGoldSilverBuyExecuteRequest, BuyGoldSilverBuyExecuteResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public BuyGoldSilverBuyExecuteHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<BuyGoldSilverBuyExecuteResponse> Handle(BuyGoldSilverBuyExecuteRequest request, CancellationToken cancellationToken) {
            // Nothing is retried or caught here, so a failure in the repository call reaches the
            // sender of the request as an exception.
            var response = await _iDigitalGoldSilverRepository.GetBuyGoldSilverBuyExecuteAsync(request, cancellationToken);
            return _mapper.Map<BuyGoldSilverBuyExecuteResponse>(response);
        }
    }
}
