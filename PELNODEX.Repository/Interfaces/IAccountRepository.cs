using PELNODEX.Shared;

namespace PELNODEX.Repository.Interfaces
{
    public interface IAccountRepository
    {
        Task<HttpResponseMessage> IndusIndAccountOpening(int userid, int tenantd, string merchantcode, string type, string _endPointName, CancellationToken cancellationToken);
        Task<HttpResponseMessage> RBLAccountOpening(int userid, int tenantd, string merchantcode, string _endPointName, CancellationToken cancellationToken);
        Task<HttpResponseMessage> CreditCardOpening(int userid, int tenantd, string refid, string merchantcode, string _endPointName, CancellationToken cancellationToken);
        Task<string> InsertLeadGenTxnAsync(int userId, int tenantId, string merchantCode, string bankName, string accountType, TransactionEnums transactionType, string status, int apiLogId);
        Task<string> UpdateLeadGenTxnAsync(int userId, string merchantCode, string requestId, string UTMLink, string Message, string status);
    }
}
