/*
 * Passes a GoldSilverDeleteAddressRequest through to the digital gold/silver repository and
 * returns the repository result mapped to GoldSilverDeleteAddressResponse by AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class GoldSilverDeleteAddressHandler : IRequestHandler<GoldSilverDeleteAddressRequest, GoldSilverDeleteAddressResponse> {
        /// <summary>
        /// Set once from the constructor and shared by every call on this instance.
        /// </summary>
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public GoldSilverDeleteAddressHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// This method does not look the address up first; whether an unknown or already deleted
        /// address counts as an error depends entirely on the repository result.
        /// </summary>
        public async Task<GoldSilverDeleteAddressResponse> Handle(GoldSilverDeleteAddressRequest request, CancellationToken cancellationToken) {
            var response = await _iDigitalGoldSilverRepository.GetGoldSilverDeleteAddressAsync(request, cancellationToken);
            return _mapper.Map<GoldSilverDeleteAddressResponse>(response);
        }
    }
}
