/*
 * Credit card refund claim request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.CreditCard;

namespace PELNODEX.Contract.Requests.CreditCard
{
    /// <summary>
    /// MediatR request, answered with a CCPaymentClaimRefundResponse.
    /// </summary>
    public class CCPaymentClaimRefundRequest : IRequest<CCPaymentClaimRefundResponse>
    {
        public int userId { get; set; }
        public int tenantId { get; set; }
        /// <summary>
        /// ackno and refid are the fields of CCPaymentRefundOtpRequest; otp is the one field added.
        /// </summary>
        public string ackno { get; set; }
        public string refid { get; set; }
        public string otp { get; set; }
    }
}
