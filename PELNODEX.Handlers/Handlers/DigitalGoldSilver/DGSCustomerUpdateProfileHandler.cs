/*
 * Sends a DGSCustomerUpdateProfileRequest unchanged to the digital gold/silver repository and
 * returns the result converted to DGSCustomerUpdateProfileResponse by AutoMapper.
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
    /// Like the other handlers in this folder, it keeps only two read-only dependencies, so
    /// instances hold no per-request data.
    /// </summary>
    public class DGSCustomerUpdateProfileHandler : IRequestHandler<DGSCustomerUpdateProfileRequest, DGSCustomerUpdateProfileResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public DGSCustomerUpdateProfileHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<DGSCustomerUpdateProfileResponse> Handle(DGSCustomerUpdateProfileRequest request, CancellationToken cancellationToken) {
            // The whole update is delegated; this method neither merges nor compares profile
            // values before the repository call.
            var response = await _iDigitalGoldSilverRepository.GetDGSCustomerUpdateProfileAsync(request, cancellationToken);
            return _mapper.Map<DGSCustomerUpdateProfileResponse>(response);
        }
    }
}
