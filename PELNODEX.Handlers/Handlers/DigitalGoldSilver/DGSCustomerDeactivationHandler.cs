/*
 * Passes a DGSCustomerDeactivationRequest from MediatR to the digital gold/silver repository and
 * maps the returned object to DGSCustomerDeactivationResponse with AutoMapper, adding no logic
 * between the two steps.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class DGSCustomerDeactivationHandler : IRequestHandler<DGSCustomerDeactivationRequest, DGSCustomerDeactivationResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public DGSCustomerDeactivationHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<DGSCustomerDeactivationResponse> Handle(DGSCustomerDeactivationRequest request, CancellationToken cancellationToken) {
            // The await must finish before mapping, so a cancelled or failed repository call ends
            // Handle with that exception, and no response is mapped.
            var response = await _iDigitalGoldSilverRepository.GetDGSCustomerDeactivationAsync(request, cancellationToken);
            return _mapper.Map<DGSCustomerDeactivationResponse>(response);
        }
    }
}
