/*
 * User lookup sent through MediatR; GetUserDetailsHandler passes UserEmail, Password and TenantId
 * to the repository.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    public class GetUserRequest : IRequest<UserDetailResponse>
    {
        public int UserId { get; set; }
        public string UserEmail { get; set; }

        public string Password { get; set; }

        public int TenantId { get; set; }
    }
}
