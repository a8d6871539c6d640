/*
 * RBL account opening request from the caller.
 */
using MediatR;
using PELNODEX.Contract.Responses.Account;

namespace PELNODEX.Contract.Requests.Accounts
{
    public class RBLAccountRequest : IRequest<AccLeadResponse>
    {
        public int UserId { get; set; }
        public int TenantId { get; set; }
    }
}
