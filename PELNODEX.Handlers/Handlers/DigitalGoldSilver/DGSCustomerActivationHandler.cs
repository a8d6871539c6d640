/*
 * Receives a DGSCustomerActivationRequest from MediatR, passes it with the cancellation token to
 * the digital gold/silver repository, and returns the repository result mapped to
 * DGSCustomerActivationResponse by AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class DGSCustomerActivationHandler : IRequestHandler<DGSCustomerActivationRequest, DGSCustomerActivationResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public DGSCustomerActivationHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<DGSCustomerActivationResponse> Handle(DGSCustomerActivationRequest request, CancellationToken cancellationToken) {
            // Because the handler catches nothing, a repository failure reaches the caller
            // unchanged, and no partial response is produced.
            var response = await _iDigitalGoldSilverRepository.GetDGSCustomerActivationAsync(request, cancellationToken);
            return _mapper.Map<DGSCustomerActivationResponse>(response);
        }
    }
}
