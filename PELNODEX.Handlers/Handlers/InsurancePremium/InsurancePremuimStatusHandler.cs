/*
 * Handles GetInsurancePremiumStatusRequest through MediatR. It passes the request and cancellation
 * token to the repository's InsurancePremiumStatusAsync, and AutoMapper maps the returned entity
 * to GetInsurancePremiumStatusResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.InsurancePremium;
using PELNODEX.Contract.Responses.InsurancePremiun;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.InsurancePremium {
    public class InsurancePremuimStatusHandler : IRequestHandler<GetInsurancePremiumStatusRequest, GetInsurancePremiumStatusResponse> {
        private readonly IInsurancePremiumRepository _insurancePremiumRepository;
        private readonly IMapper _mapper;
        public InsurancePremuimStatusHandler(IInsurancePremiumRepository insurancePremiumRepository, IMapper mapper) {
            _insurancePremiumRepository = insurancePremiumRepository;
            _mapper = mapper;
        }
        public async Task<GetInsurancePremiumStatusResponse> Handle(GetInsurancePremiumStatusRequest request, CancellationToken cancellationToken) {
            var result = await _insurancePremiumRepository.InsurancePremiumStatusAsync(request, cancellationToken);
            // The handler keeps no state and adds no checks. The response reflects only the
            // repository result and the mapping profile configured for this type pair.
            return _mapper.Map<GetInsurancePremiumStatusResponse>(result);
        }
    }
}
