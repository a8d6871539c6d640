/*
 * Wallet refund OTP verification request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.Wallet;

namespace PELNODEX.Contract.Requests.Wallet
{
    /// <summary>
    /// Carries the same merchant_code and referenceid as RefundTransactionRequest, plus otp and
    /// stateresp strings; MediatR dispatches it for a RefundVerifyOtpResponse.
    /// </summary>
    public class RefundVerifyOtpRequest : IRequest<RefundVerifyOtpResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
        public string referenceid { get; set; }
        public string merchant_code { get; set; }
        public string otp { get; set; }
        public string stateresp { get; set; }
    }
}
