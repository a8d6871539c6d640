/*
 * Sends a GoldSilverUpdateAddressRequest unchanged to the digital gold/silver repository and maps
 * whatever it returns into GoldSilverUpdateAddressResponse through AutoMapper.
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
    /// Holds no state other than the injected repository and mapper.
    /// </summary>
    public class GoldSilverUpdateAddressHandler : IRequestHandler<GoldSilverUpdateAddressRequest, GoldSilverUpdateAddressResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public GoldSilverUpdateAddressHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// The request is neither read nor altered here, and exceptions from the repository or from
        /// mapping are not caught, so they reach the MediatR sender.
        /// </summary>
        public async Task<GoldSilverUpdateAddressResponse> Handle(GoldSilverUpdateAddressRequest request, CancellationToken cancellationToken) {
            var response = await _iDigitalGoldSilverRepository.GetGoldSilverUpdateAddressAsync(request, cancellationToken);
            return _mapper.Map<GoldSilverUpdateAddressResponse>(response);
        }
    }
}
