/*
 * Credit card payment status request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.CreditCard;

namespace PELNODEX.Contract.Requests.CreditCard
{
    public class CCPaymentStatusEnquiryRequest : IRequest<CCPaymentStatusEnquiryResponse>
    {
        public int userId { get; set; }
        public int tenantId { get; set; }
        public string refid { get; set; }
    }
}
