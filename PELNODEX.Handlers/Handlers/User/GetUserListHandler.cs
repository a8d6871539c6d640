/*
 * Handles GetUserListRequest via MediatR. It queries the user repository with request.TenantId and
 * maps the returned collection, element by element, to GetUserDetailResponse items.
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
    public class GetUserListHandler : IRequestHandler<GetUserListRequest, IEnumerable<GetUserDetailResponse>> {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public GetUserListHandler(IUserRepository userRepository, IMapper mapper) {
            _userRepository = userRepository;
            _mapper = mapper;
        }
        public async Task<IEnumerable<GetUserDetailResponse>> Handle(GetUserListRequest request, CancellationToken cancellationToken) {
            var result = await _userRepository.GetUserListAsync(request.TenantId, cancellationToken);
            // With AutoMapper's default settings, a null source maps to an empty IEnumerable, so
            // callers receive an empty sequence instead of null.
            return _mapper.Map<IEnumerable<GetUserDetailResponse>>(result);
        }
    }
}
