/*
 * Relays a DGSCustomerBalanceGetRequest to the digital gold/silver repository and returns the
 * repository's answer after AutoMapper converts it to DGSCustomerBalanceGetResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DigitalGoldSilver;
using PELNODEX.Contract.Responses.DigitalGoldSilver;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DigitalGoldSilver {
    public class DGSCustomerBalanceGetHandler : IRequestHandler<DGSCustomerBalanceGetRequest, DGSCustomerBalanceGetResponse> {
        /// <summary>
        /// A read-only reference set once in the constructor and shared by every Handle call on
        /// this instance.
        /// </summary>
        private readonly IDigitalGoldSilverRepository _iDigitalGoldSilverRepository;
        private readonly IMapper _mapper;

        public DGSCustomerBalanceGetHandler(IDigitalGoldSilverRepository iDigitalGoldSilverRepository, IMapper mapper) {
            _iDigitalGoldSilverRepository = iDigitalGoldSilverRepository;
            _mapper = mapper;
        }

        public async Task<DGSCustomerBalanceGetResponse> Handle(DGSCustomerBalanceGetRequest request, CancellationToken cancellationToken) {
            // Each call goes to the repository afresh; the handler stores no balance, so
            // consecutive calls return whatever the repository returns at that moment.
            var response = await _iDigitalGoldSilverRepository.GetDGSCustomerBalanceGetAsync(request, cancellationToken);
            return _mapper.Map<DGSCustomerBalanceGetResponse>(response);
        }
    }
}
