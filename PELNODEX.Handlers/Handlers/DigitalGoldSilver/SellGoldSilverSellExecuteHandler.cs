/*
 * Handles SellGoldSilverSellExecuteRequest from MediatR by delegating to the digital gold/silver
 * repository with the unchanged request and mapping the result to
 * SellGoldSilverSellExecuteResponse with AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class SellGoldSilverSellExecuteHandler : IRequestHandler<SellGoldSilverSellExecuteRequest, SellGoldSilverSellExecuteResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public SellGoldSilverSellExecuteHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<SellGoldSilverSellExecuteResponse> Handle(SellGoldSilverSellExecuteRequest request, CancellationToken cancellationToken) {
            // Repeating the same request repeats the repository call; this handler keeps no record
            // of earlier executions.
            var response = await _iDigitalGoldSilverRepository.GetSellGoldSilverSellExecuteAsync(request, cancellationToken);
            // Mapping depends on an AutoMapper map from the repository's return type to this
            // response type.
            return _mapper.Map<SellGoldSilverSellExecuteResponse>(response);
        }
    }
}
