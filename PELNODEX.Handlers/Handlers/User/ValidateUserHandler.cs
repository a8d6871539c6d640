/*
 * Checks a user's email and password through the user repository and accepts only a successful
 * login status.
 */
using PELNODEX.Contract.Requests.User;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.User
{
    public class ValidateUserHandler : IRequestHandler<ValidateUserRequest, string>
    {
        private readonly IUserRepository _userRepository;

        public ValidateUserHandler(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public async Task<string> Handle(ValidateUserRequest request, CancellationToken cancellationToken)
        {
            var status = await _userRepository.GetUserStatus(request.UserEmail, request.Password);
            // The comparison is exact and case-sensitive: any other text, including null, becomes
            // the exception message, so a returned value is always "User Logged".
            if (status != "User Logged")
                throw new UnauthorizedAccessException(status);
            return status;
        }
    }
}
