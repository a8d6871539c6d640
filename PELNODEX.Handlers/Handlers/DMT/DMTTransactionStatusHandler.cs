/*
 * Turns a DMTTransactionStatusRequest into a DMT repository call and maps the returned object to
 * DMTTransactionStatusResponse with AutoMapper; the handler adds no logic of its own.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Contract.Responses.DMT;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.DMT {
    public class DMTTransactionStatusHandler : IRequestHandler<DMTTransactionStatusRequest, DMTTransactionStatusResponse> {
        private readonly IDMTRepository _iDMTRepository;
        private readonly IMapper _mapper;

        public DMTTransactionStatusHandler(IDMTRepository iDMTRepository, IMapper mapper) {
            _iDMTRepository = iDMTRepository;
            _mapper = mapper;
        }

        public async Task<DMTTransactionStatusResponse> Handle(DMTTransactionStatusRequest request, CancellationToken cancellationToken) {
            var response = await _iDMTRepository.GetDMTTransactionStatusAsync(request, cancellationToken);
            // Map runs only after the awaited call finishes, and the shape of the response depends
            // on the AutoMapper map configured for the repository's result type.
            return _mapper.Map<DMTTransactionStatusResponse>(response);
        }
    }
}
