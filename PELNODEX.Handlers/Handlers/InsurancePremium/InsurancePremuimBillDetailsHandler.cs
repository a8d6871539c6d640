/*
 * Handles GetInsuranceBillDetailsRequest for MediatR. The insurance premium repository is queried
 * with the whole request. AutoMapper maps the result to GetBillDetailsResponse, a type from the
 * InsurancePremiun contracts namespace.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.InsurancePremium;
using PELNODEX.Contract.Responses.InsurancePremiun;
using PELNODEX.Repository.Interfaces;
using MediatR;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.InsurancePremium {
    public class InsurancePremuimBillDetailsHandler : IRequestHandler<GetInsuranceBillDetailsRequest, GetBillDetailsResponse> {
        private readonly IInsurancePremiumRepository _insuranceRepository;
        private readonly IMapper _mapper;
        public InsurancePremuimBillDetailsHandler(IInsurancePremiumRepository insuranceRepository, IMapper mapper) {
            _insuranceRepository = insuranceRepository;
            _mapper = mapper;
        }
        public async Task<GetBillDetailsResponse> Handle(GetInsuranceBillDetailsRequest request, CancellationToken cancellationToken) {
            var result = await _insuranceRepository.GetInsurancePremiumBillDetailsAsync(request, cancellationToken);
            // The value returned is exactly what AutoMapper produced. By default that is null when
            // the repository result is null.
            var mappedresult=_mapper.Map<GetBillDetailsResponse>(result);
            return mappedresult;
        }
    }
}
