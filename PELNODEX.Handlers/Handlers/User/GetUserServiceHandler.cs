/*
 * Every GetListRequest sent through MediatR ends here. The handler returns the service strings the
 * user repository holds for the request's user and tenant, passed through without AutoMapper.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Common;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using MediatR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User {
    public class GetUserServiceHandler : IRequestHandler<GetListRequest, IEnumerable<string>> {
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        public GetUserServiceHandler(IUserRepository userRepository, IMapper mapper) {
            _userRepository = userRepository;
            _mapper = mapper;
        }
        public async Task<IEnumerable<string>> Handle(GetListRequest request, CancellationToken cancellationToken) {
            // In this call UserId comes before TenantId. The repository's collection is returned
            // as-is, including null if that is what it yields.
            var services = await _userRepository.GetUserServicesAsync(request.UserId, request.TenantId,cancellationToken);
            return services;
        }
    }
}
