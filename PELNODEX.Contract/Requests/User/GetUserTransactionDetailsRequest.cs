/*
 * User transaction list request.
 */
using PELNODEX.Contract.Responses.User;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    /// <summary>
    /// MediatR dispatches it for a sequence of GetUserTrasactionDetailsResponse rows; TenantId and
    /// UserId read 0 when omitted.
    /// </summary>
    public class GetUserTransactionDetailsRequest : IRequest<IEnumerable<GetUserTrasactionDetailsResponse>>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
    }
}
