/*
 * Forwards a GoldSilverAddAddressRequest from MediatR to the digital gold/silver repository and
 * maps the repository result to GoldSilverAddAddressResponse with AutoMapper.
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
    /// Declared internal, unlike the other handlers here, so code outside this assembly cannot
    /// reference the type directly.
    /// </summary>
    internal class GoldSilverAddAddressHandler : IRequestHandler<GoldSilverAddAddressRequest, GoldSilverAddAddressResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public GoldSilverAddAddressHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<GoldSilverAddAddressResponse> Handle(GoldSilverAddAddressRequest request, CancellationToken cancellationToken) {
            // Adding the same address twice results in two repository calls; this handler does not
            // detect duplicates.
            var response = await _iDigitalGoldSilverRepository.GetGoldSilverAddAddressAsync(request, cancellationToken);
            return _mapper.Map<GoldSilverAddAddressResponse>(response);
        }
    }
}
