/*
 * Service counts request for a user.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    public class GetUserServiceCountsRequest : IRequest<IEnumerable<GetUserServiceCountsResponse>>
    {
        public int UserId { get; set; }
    }
}
