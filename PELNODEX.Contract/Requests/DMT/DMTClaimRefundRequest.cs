/*
 * Money transfer refund claim request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    /// <summary>
    /// MediatR request, answered with a DMTClaimRefundResponse.
    /// </summary>
    public class DMTClaimRefundRequest : IRequest<DMTClaimRefundResponse>
    {
        /// <summary>
        /// ackno and referenceid are the fields of DMTRefundOTPRequest; otp is the one field added.
        /// </summary>
        public string ackno { get; set; }
        public string referenceid { get; set; }
        public string otp { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
