/*
 * Declares account and card opening calls that return the raw HTTP response, plus inserting and
 * updating a lead generation transaction, each of which returns a string.
 */
using PELNODEX.Shared;

namespace PELNODEX.Repository.Interfaces
{
    public interface IAccountRepository
    {
        Task<HttpResponseMessage> IndusIndAccountOpening(int userid, int tenantId, string merchantcode, string type, string endPointName, CancellationToken cancellationToken);
        Task<HttpResponseMessage> RBLAccountOpening(int userid, int tenantId, string merchantcode, string endPointName, CancellationToken cancellationToken);
        Task<HttpResponseMessage> CreditCardOpening(int userid, int tenantId, string refid, string merchantcode, string endPointName, CancellationToken cancellationToken);
        Task<string> InsertLeadGenTxnAsync(int userId, int tenantId, string merchantCode, string bankName, string accountType, TransactionEnums transactionType, string status, int apiLogId);
        /// <summary>
        /// Takes no tenant id or cancellation token, and records a request id, UTM link, message
        /// and status against the user and merchant code.
        /// </summary>
        Task<string> UpdateLeadGenTxnAsync(int userId, string merchantCode, string requestId, string UTMLink, string Message, string status);
    }
}
