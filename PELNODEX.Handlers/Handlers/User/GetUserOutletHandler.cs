/*
 * MediatR handler that fetches outlet records from the user repository, keyed by tenant and user.
 * AutoMapper maps the collection to UserOutletResponse items.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using MediatR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User {
    public class GetUserOutletHandler : IRequestHandler<GetUserOutletRequest, IEnumerable<UserOutletResponse>> {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public GetUserOutletHandler(IUserRepository userRepository, IMapper mapper) {
            _userRepository = userRepository;
            _mapper = mapper;
        }
        public async Task<IEnumerable<UserOutletResponse>> Handle(GetUserOutletRequest request, CancellationToken cancellationToken) {
            // Here the arguments go as TenantId then UserId. GetUserServicesAsync takes them the
            // other way round, so the order must be checked for each repository method.
            var outlets = await _userRepository.GetUserOutletsAsync(
            request.TenantId,
            request.UserId,
            cancellationToken);
            return _mapper.Map<IEnumerable<UserOutletResponse>>(outlets);
        }
    }
}
