/*
 * User outlet list request.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    /// <summary>
    /// MediatR routes it to a handler returning a sequence of UserOutletResponse; both ids read 0
    /// when unset.
    /// </summary>
    public class GetUserOutletRequest : IRequest<IEnumerable<UserOutletResponse>>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
    }
}
