/*
 * MediatR handler for GetUserTransactionDetailsRequest. It asks the user repository for
 * transaction records by TenantId and UserId, and AutoMapper maps each record to
 * GetUserTrasactionDetailsResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User {
    public class GetUserTransactionDetailsHandler : IRequestHandler<GetUserTransactionDetailsRequest, IEnumerable<GetUserTrasactionDetailsResponse>> {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public GetUserTransactionDetailsHandler(IUserRepository userRepository, IMapper mapper) {
            _userRepository = userRepository;
            _mapper = mapper;
        }
        public async Task<IEnumerable<GetUserTrasactionDetailsResponse>> Handle(GetUserTransactionDetailsRequest request, CancellationToken cancellationToken) {
            var result = await _userRepository.GetUserTransactionDetailsAsync(request.TenantId, request.UserId, cancellationToken);
            // No filtering, paging or sorting happens here; the list keeps the repository's order.
            // By default a null source maps to an empty sequence.
            return _mapper.Map<IEnumerable<GetUserTrasactionDetailsResponse>>(result);
        }
    }
}
