/*
 * Airtel CMS transaction enquiry request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.Wallet;

namespace PELNODEX.Contract.Requests.Wallet
{
    public class AirtelCMSTransactionEnquiryRequest : IRequest<AirtelCMSTransactionEnquiryResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
        public string refid { get; set; }
    }
}
