/*
 * Handles DGSCustomerCreateRequest messages: the unchanged request and cancellation token go to
 * the digital gold/silver repository, and AutoMapper turns the result into a
 * DGSCustomerCreateResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class DGSCustomerCreateHandler : IRequestHandler<DGSCustomerCreateRequest, DGSCustomerCreateResponse> {
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public DGSCustomerCreateHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<DGSCustomerCreateResponse> Handle(DGSCustomerCreateRequest request, CancellationToken cancellationToken) {
            // The handler does not check for an existing customer or duplicate requests; sending
            // the same request twice makes two repository calls.
            var response = await _iDigitalGoldSilverRepository.GetDGSCustomerCreateAsync(request, cancellationToken);
            return _mapper.Map<DGSCustomerCreateResponse>(response);
        }
    }
}
