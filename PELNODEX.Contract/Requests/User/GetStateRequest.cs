/*
 * State list request.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    /// <summary>
    /// Carries no filter; its handler returns a sequence of StateResponse.
    /// </summary>
    public class GetStateRequest : IRequest<IEnumerable<StateResponse>>
    {
    }
}
