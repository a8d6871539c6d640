/*
 * Money transfer refund OTP request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    public class DMTRefundOTPRequest : IRequest<DMTRefundOTPResponse>
    {
        public string referenceid { get; set; }
        public string ackno { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
