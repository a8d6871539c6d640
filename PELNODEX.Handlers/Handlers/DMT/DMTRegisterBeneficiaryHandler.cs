/*
 * Answers a DMTRegisterBeneficiaryRequest sent through MediatR by passing it unchanged to the DMT
 * repository and converting whatever the repository returns into the response type with
 * AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;

namespace PELNODEX.Handlers.Handlers.DMT {
    public class DMTRegisterBeneficiaryHandler : IRequestHandler<DMTRegisterBeneficiaryRequest, DMTRegisterBeneficiaryResponse> {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTRegisterBeneficiaryHandler(IDMTRepository iDMTRepository, IMapper mapper) {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTRegisterBeneficiaryResponse> Handle(DMTRegisterBeneficiaryRequest request, CancellationToken cancellationToken) {
            // The cancellation token is forwarded so a cancelled request can stop the repository
            // call; no mapping happens until that call completes.
            var response = await _iDMTRepository.GetDMTRegisterBeneficiaryAsync(request, cancellationToken);
            return _mapper.Map<DMTRegisterBeneficiaryResponse>(response);
        }
    }
}
