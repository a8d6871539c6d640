/*
 * Declares the insurance premium repository. Bill lookup and status enquiry return entities, while
 * payment hands back the raw HTTP response. Two further methods insert and update the local
 * payment record, which is keyed by a transaction id.
 */
using PELNODEX.Contract.Requests.InsurancePremium;
using PELNODEX.Repository.Entities;
using PELNODEX.Shared;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface IInsurancePremiumRepository
    {
        Task<InsuranceBillDetailsEntities> GetInsurancePremiumBillDetailsAsync(GetInsuranceBillDetailsRequest request, CancellationToken cancellationToken);
        /// <summary>
        /// Returns the unread HttpResponseMessage, so the caller reads its status and body and owns
        /// disposing it.
        /// </summary>
        Task<HttpResponseMessage> PayInsurancePremiumBillAsync(PayInsuranceBillRequest request, string txnId, CancellationToken cancellationToken);
        Task<InsurancePremiumStatusEntities> InsurancePremiumStatusAsync(GetInsurancePremiumStatusRequest request, CancellationToken cancellationToken);
        /// <summary>
        /// Returns a bool, unlike the recharge update, which returns a bare Task.
        /// </summary>
        Task<bool> UpdateInsurancePaymentAsync(string txnId, string status, string message, string ackNo, decimal amount, string modifiedBy);
        Task<string> InsertInsurancePaymentAsync(PayInsuranceBillRequest request, TransactionEnums transaction, int apiLogId,string TxnId);
    }
}
