/*
 * Forwards a DMTTransactionRequest from MediatR to the DMT repository and returns the repository's
 * result mapped into DMTTransactionResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DMT {
    /// <summary>
    /// Holds only the injected repository and mapper, so one instance carries no state between
    /// requests.
    /// </summary>
    public class DMTTransactionHandler : IRequestHandler<DMTTransactionRequest, DMTTransactionResponse> {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTTransactionHandler(IDMTRepository iDMTRepository, IMapper mapper) {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTTransactionResponse> Handle(DMTTransactionRequest request, CancellationToken cancellationToken) {
            // Exceptions from the repository are not caught here and propagate to the MediatR
            // caller.
            var response = await _iDMTRepository.GetDMTTransactionAsync(request, cancellationToken);
            return _mapper.Map<DMTTransactionResponse>(response);
        }
    }
}
