/*
 * Wallet generate-URL request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.Wallet;

namespace PELNODEX.Contract.Requests.Wallet
{
    /// <summary>
    /// MediatR dispatches it for a GenerateURLResponse; it pairs merchant_code and refid with
    /// redirect_url, all strings that stay null if unset.
    /// </summary>
    public class GenerateURLRequest : IRequest<GenerateURLResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
        public string merchant_code { get; set; }
        public string refid { get; set; }
        public string redirect_url { get; set; }
    }
}
