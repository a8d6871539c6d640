/*
 * User details lookup by UserId.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    public class GetUserDetailsByIdRequest : IRequest<GetUserDetailsByIdResponse>
    {
        public int UserId { get; set; }
    }
}
