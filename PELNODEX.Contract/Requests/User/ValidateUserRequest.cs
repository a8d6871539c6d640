/*
 * Login check by email and password.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    public class ValidateUserRequest : IRequest<string>
    {
        public string UserEmail { get; set; }
        public string Password { get; set; }
    }
}
