/*
 * Wallet agent registration request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.Wallet;

namespace PELNODEX.Contract.Requests.Wallet
{
    /// <summary>
    /// Registration dispatched by MediatR for an AgentRegistrationResponse; it mixes PascalCase ids
    /// with snake_case fields such as merchant_code and pan_number.
    /// </summary>
    public class AgentRegistrationRequest : IRequest<AgentRegistrationResponse>
    {
        public int TenantId { get; set; }
        public int UserId { get; set; }
        public string merchant_code { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        public string email { get; set; }
        public string pan_number { get; set; }
        public string firmname { get; set; }
        public string address { get; set; }
        /// <summary>
        /// pincode is a string, so leading zeros and formatting are kept; every string here
        /// defaults to null.
        /// </summary>
        public string pincode { get; set; }
        public string state { get; set; }
    }
}
