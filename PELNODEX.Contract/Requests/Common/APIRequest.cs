/*
 * Company wallet sync request.
 */
using PELNODEX.Contract.Responses.Common;
using MediatR;

namespace PELNODEX.Contract.Requests.Common
{
    /// <summary>
    /// MediatR request, answered with the shared ApiResponse type that RechargeCallbackRequest also
    /// uses.
    /// </summary>
    public class APIRequest : IRequest<ApiResponse>
    {
        public int UserId { get; set; }
        public int TenantId { get; set; }
    }
}
