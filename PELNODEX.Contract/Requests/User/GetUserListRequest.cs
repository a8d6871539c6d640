/*
 * User list request for a tenant.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    public class GetUserListRequest : IRequest<IEnumerable<GetUserDetailResponse>>
    {
        public int TenantId { get; set; }
    }
}
