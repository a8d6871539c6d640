/*
 * Sends a BuyGoldSilverSendOTPRequest, as received from MediatR, to the digital gold/silver
 * repository and returns the result after AutoMapper converts it to BuyGoldSilverSendOTPResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class BuyGoldSilverSendOTPHandler : IRequestHandler<BuyGoldSilverSendOTPRequest, BuyGoldSilverSendOTPResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public BuyGoldSilverSendOTPHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<BuyGoldSilverSendOTPResponse> Handle(BuyGoldSilverSendOTPRequest request, CancellationToken cancellationToken) {
            // The request is passed as is, with no fields read or changed, so its contents reach
            // the repository exactly as the sender built them.
            var response = await _iDigitalGoldSilverRepository.GetBuyGoldSilverSendOTPAsync(request, cancellationToken);
            return _mapper.Map<BuyGoldSilverSendOTPResponse>(response);
        }
    }
}
