/*
 * IndusInd account opening request (1 saving, 2 current).
 */
using MediatR;
using PELNODEX.Contract.Responses.Account;

namespace PELNODEX.Contract.Requests.Accounts
{
    /// <summary>
    /// MediatR request, answered with AccLeadResponse, the same reply type as the other account
    /// requests.
    /// </summary>
    public class IndusIndAccountRequest : IRequest<AccLeadResponse>
    {
        public int UserId { get; set; }
        public int TenantId { get; set; }
        /// <summary>
        /// The account code arrives as text, for example "1" or "2".
        /// </summary>
        public string type { get; set; }
    }
}
