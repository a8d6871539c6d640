/*
 * Remitter Aadhaar verification request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    /// <summary>
    /// MediatR request, answered with a DMTRemitterAadharVerifyResponse.
    /// </summary>
    public class DMTRemitterAadharVerifyRequest : IRequest<DMTRemitterAadharVerifyResponse>
    {
        public string mobile { get; set; }
        /// <summary>
        /// aadhar_no is a string, so its digits are kept exactly as sent.
        /// </summary>
        public string aadhar_no { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
