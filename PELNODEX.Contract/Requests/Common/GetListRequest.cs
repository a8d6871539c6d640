/*
 * Request for the names of a user's services.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.Common
{
    public class GetListRequest : IRequest<IEnumerable<string>>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
    }
}
