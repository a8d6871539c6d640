/*
 * Declares the recharge repository. It lists operators, performs a recharge, and enquires on
 * status by reference id. It also inserts and updates the local transaction record keyed by a
 * transaction id.
 */
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Repository.Entities;
using PELNODEX.Shared;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface IRechargeRepository
    {
        Task<OperatorEntities> OperatorList(int userId, int tenantId, CancellationToken cancellationToken);
        /// <summary>
        /// Returns the raw HTTP response rather than an entity, leaving its interpretation to the
        /// caller.
        /// </summary>
        Task<HttpResponseMessage> DoRecharge(int userId, int tenantId, string type, int operatorId, long canumber, decimal amount,string referenceid, CancellationToken cancellationToken);
        Task<string> StatusEnquiry(int userId, int tenantId, string referenceid, CancellationToken cancellationToken);
        /// <summary>
        /// Returns a bare Task and takes no cancellation token, so the caller gets no result saying
        /// whether a record changed.
        /// </summary>
        Task UpdateRechargeTransactionAsync(string txnId, string status, string message, string operatorTxnId, string ackNo, string modifiedBy);
        Task<string> InsertRechargeTransactionAsync(DoRechargeRequest request, TransactionEnums transaction, int apiLogId, string TxnId);

    }
}
