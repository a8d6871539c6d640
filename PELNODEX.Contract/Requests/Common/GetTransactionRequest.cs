/*
 * Transaction details lookup by type.
 */
using PELNODEX.Contract.Responses.Common;
using MediatR;

namespace PELNODEX.Contract.Requests.Common
{
    /// <summary>
    /// MediatR request, answered with a sequence of TransactionDetailsResponse items.
    /// </summary>
    public class GetTransactionRequest : IRequest<IEnumerable<TransactionDetailsResponse>>
    {
        public int TenantID { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// TransactionType is free text; RecentOnly defaults to false when it is omitted.
        /// </summary>
        public string TransactionType { get; set; }
        public bool RecentOnly { get; set; }
    }
}
