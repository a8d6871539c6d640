/*
 * Credit card UTM link request from the caller.
 */
using MediatR;
using PELNODEX.Contract.Responses.Account;

namespace PELNODEX.Contract.Requests.Accounts
{
    public class CCLeadRequest : IRequest<AccLeadResponse>
    {
        public int UserId { get; set; }
        public int TenantId { get; set; }
    }
}
