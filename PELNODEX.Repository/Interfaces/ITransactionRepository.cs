/*
 * Declares asynchronous operations for transaction details, wallets and API logs.
 * SyncCompanyWalletAsync is overloaded: one form takes a user, a tenant and a token, the other an
 * amount, type, reference, purpose and creator with no token.
 */
using PELNODEX.Repository.Entities;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface ITransactionRepository
    {
        /// <summary>
        /// The token sits in the middle of the parameter list, ahead of transactionType and
        /// recentOnly, so positional callers must keep that order.
        /// </summary>
        Task<List<TransactionEntities>> GetTransactionDetails(int tenantID, int userID, CancellationToken cancellationToken, string transactionType, bool recentOnly);
        Task SyncCompanyWalletAsync(int userId, int tenantId, CancellationToken cancellationToken);
        Task<int> AddApiLogAsync(int tenantId, string apiName, string request, string endpoint, string createdBy);
        Task UpdateApiLogStatusAsync(int logId, string thirdPartyrequest, string thirdPartyResponse, string response, string status, int responseCode, string modifiedBy);
        Task UpdateUserWalletAsync(int userId, decimal amount, string txnType, string txnId, string purpose, string status, string createdBy);
        Task SyncCompanyWalletAsync(decimal amount, string txnType, string refId, string purpose, string createdBy);
        Task<int> SaveTransactionAsync(int userid, int tenantId, int transactionId, Shared.TransactionEnums txnType, int apiLogId, string refId, string canumber, decimal amount, string status);
    }
}
