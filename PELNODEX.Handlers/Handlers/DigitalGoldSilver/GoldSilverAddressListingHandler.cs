/*
 * Handles GoldSilverAddressListingRequest by awaiting the digital gold/silver repository with the
 * request and cancellation token, then mapping its result to GoldSilverAddressListingResponse
 * using AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class GoldSilverAddressListingHandler : IRequestHandler<GoldSilverAddressListingRequest, GoldSilverAddressListingResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public GoldSilverAddressListingHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<GoldSilverAddressListingResponse> Handle(GoldSilverAddressListingRequest request, CancellationToken cancellationToken) {
            // No filtering, paging or sorting happens here; the listing comes back exactly as the
            // repository shapes it.
            var response = await _iDigitalGoldSilverRepository.GetGoldSilverAddressListingAsync(request, cancellationToken);
            // Any change in shape between the repository result and the response comes from the
            // configured AutoMapper map, not from this method.
            return _mapper.Map<GoldSilverAddressListingResponse>(response);
        }
    }
}
