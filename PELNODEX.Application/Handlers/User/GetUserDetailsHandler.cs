/*
 * Fetches a user entity from the user repository by email, password and tenant, then maps it with
 * AutoMapper into a UserDetailResponse for the caller.
 */
using AutoMapper;
using PELNODEX.Application.Requests.User;
using PELNODEX.Application.Responses.User;
using PELNODEX.Infrastructure.Interfaces;
using MediatR;

namespace PELNODEX.Application.Handlers.User
{
    public class GetUserDetailsHandler : IRequestHandler<GetUserRequest, UserDetailResponse>
    {
        private readonly IUserRepository _userRepository;

        private readonly IMapper _mapper;
        public GetUserDetailsHandler(IUserRepository userRepository, IMapper mapper)
        {
            _userRepository = userRepository;

            _mapper = mapper;
        }

        public async Task<UserDetailResponse> Handle(GetUserRequest request, CancellationToken cancellationToken)
        {

            var userDetailEntity = await _userRepository.GetUserDetailsAsync(request.UserEmail,request.Password,request.TenantId, cancellationToken);
            // Mapping needs an AutoMapper map from the repository's entity to UserDetailResponse;
            // a missing one makes Map throw.
            return _mapper.Map<UserDetailResponse>(userDetailEntity);
        }
    }
}
