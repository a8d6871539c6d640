/*
 * Fetches a user's details by email, password and tenant id from the user repository and maps the
 * result to UserDetailResponse.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.User;
using PELNODEX.Contract.Responses.User;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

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
            // The three values are forwarded as given, in email, password, tenant order. Any
            // lookup or comparison is left to the repository, and its result is then mapped.
            var result = await _userRepository.GetUserDetailsAsync(request.UserEmail, request.Password, request.TenantId,cancellationToken);
            var response = _mapper.Map<UserDetailResponse>(result);
            return response;
        }
    }
}
