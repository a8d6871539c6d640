/*
 * Basic user details lookup by UserId.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    public class GetUserQuery : IRequest<UserDto>
    {
        public int UserId { get; set; }
    }
}
