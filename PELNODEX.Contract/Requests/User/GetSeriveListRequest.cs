/*
 * Service list request for a user.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    public class GetSeriveListRequest : IRequest<IEnumerable<GetServiceListResponse>>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
    }
}
