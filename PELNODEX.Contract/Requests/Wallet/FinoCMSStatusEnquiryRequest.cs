/*
 * Fino CMS status enquiry request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.Wallet;

namespace PELNODEX.Contract.Requests.Wallet
{
    public class FinoCMSStatusEnquiryRequest : IRequest<FinoCMSStatusEnquiryResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
        public string refid { get; set; }
    }
}
