/*
 * Declares credit card bill payment, refund and lead calls, and the database records that track
 * them. Payment and refund calls return nullable typed provider answers, while the credit card and
 * personal loan lead calls return the raw HTTP response. Each Insert method takes a
 * TransactionEnums value and an API log id and returns a string, and each matching Update returns
 * a bool.
 */
using PELNODEX.Contract.Requests.CreditCard;
using PELNODEX.Repository.Entities;
using PELNODEX.Shared;

namespace PELNODEX.Repository.Interfaces
{
    public interface ICreditCardRepository
    {
        Task<CCPayGenerateOtpEntities?> GetCCPayGenerateOtpAsync(CCPayGenerateOtpRequest ccPayGenerateOtpRequest, CancellationToken cancellationToken);
        /// <summary>
        /// Takes refId separately from the request, and it may be null.
        /// </summary>
        Task<CCPaymentPayBillEntities?> GetCCPaymentPayBillAsync(CCPaymentPayBillRequest ccPaymentPayBillRequest, string? refId, CancellationToken cancellationToken);
        Task<CCPaymentStatusEnquiryEntities?> GetCCPaymentStatusEnquiryAsync(CCPaymentStatusEnquiryRequest ccPaymentStatusEnquiryRequest, CancellationToken cancellationToken);
        Task<CCPaymentRefundOtpEntities?> GetCCPaymentRefundOtpAsync(CCPaymentRefundOtpRequest ccPaymentRefundOtpRequest, CancellationToken cancellationToken);
        Task<CCPaymentClaimRefundEntities?> GetCCPaymentClaimRefundAsync(CCPaymentClaimRefundRequest ccPaymentClaimRefundRequest, CancellationToken cancellationToken);
        Task<HttpResponseMessage> CreditCardLeadGeneration(CCLeadGenerationRequest ccLeadGenerationRequest, string refid, CancellationToken cancellationToken);
        Task<HttpResponseMessage> PersonalLoanLeadGeneration(PLLeadGenerationRequest plLeadGenerationRequest, string refid, CancellationToken cancellationToken);
        Task<string> InsertCreditCardPaymentAsync(CCPaymentPayBillRequest request, TransactionEnums transaction, int apiLogId, string? txnId);
        Task<string> InsertCCLeadAsync(CCLeadGenerationRequest request, TransactionEnums transaction, int apiLogId, string refId);
        /// <summary>
        /// Lead updates take mobile_no as a long and the provider's int transactionid, alongside
        /// the refid here or the txnId in UpdatePLLeadAsync.
        /// </summary>
        Task<bool> UpdateCCLeadAsync(string refid, string status, long mobile_no, int transactionid, string merchantcode, string modifiedBy);
        Task<string> InsertPLLeadAsync(PLLeadGenerationRequest request, TransactionEnums transaction, int apiLogId, string refid);
        Task<bool> UpdatePLLeadAsync(string txnId, string status, long mobile_no, int transactionid, string merchantcode, string modifiedBy);
        /// <summary>
        /// Records the message, ackNo and amount against txnId along with the status.
        /// </summary>
        Task<bool> UpdateCreditCardPaymentAsync(string txnId, string status, string message, string ackNo, decimal amount, string modifiedBy);
    }
}
