/*
 * Airtel CMS URL generation request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.Wallet;

namespace PELNODEX.Contract.Requests.Wallet
{
    /// <summary>
    /// MediatR routes it to the handler returning AirtelCMSGenerateUrlResponse; latitude and
    /// longitude are strings, not numbers, and stay null when omitted.
    /// </summary>
    public class AirtelCMSGenerateUrlRequest : IRequest<AirtelCMSGenerateUrlResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
        public string refid { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
    }
}
