/*
 * Handles DMTRemitterAadharVerifyRequest messages for MediatR: the request goes unchanged to the
 * DMT repository, and AutoMapper converts the repository's result to
 * DMTRemitterAadharVerifyResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DMT {
    public class DMTRemitterAadharVerifyHandler : IRequestHandler<DMTRemitterAadharVerifyRequest, DMTRemitterAadharVerifyResponse> {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTRemitterAadharVerifyHandler(IDMTRepository iDMTRepository, IMapper mapper) {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTRemitterAadharVerifyResponse> Handle(DMTRemitterAadharVerifyRequest request, CancellationToken cancellationToken) {
            // The handler does no checks of its own; whatever the repository accepts or rejects
            // decides the outcome, and its exceptions reach the caller unwrapped.
            var response = await _iDMTRepository.GetDMTRemitterAadharVerifyAsync(request, cancellationToken);
            return _mapper.Map<DMTRemitterAadharVerifyResponse>(response);
        }
    }
}
