/*
 * Relays a DMTTransactionsendotpRequest sent through MediatR to the DMT repository and returns the
 * result converted into DMTTransactionsendotpResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DMT {
    public class DMTTransactionsendotpHandler : IRequestHandler<DMTTransactionsendotpRequest, DMTTransactionsendotpResponse> {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        /// <summary>
        /// Arguments are stored without null checks, so a null dependency fails only when Handle
        /// first uses it.
        /// </summary>
        public DMTTransactionsendotpHandler(IDMTRepository iDMTRepository, IMapper mapper) {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTTransactionsendotpResponse> Handle(DMTTransactionsendotpRequest request, CancellationToken cancellationToken) {
            // The cancellation token is passed through unchanged; this handler never checks it
            // itself.
            var response = await _iDMTRepository.GetDMTTransactionsendotpAsync(request, cancellationToken);
            return _mapper.Map<DMTTransactionsendotpResponse>(response);
        }
    }
}
