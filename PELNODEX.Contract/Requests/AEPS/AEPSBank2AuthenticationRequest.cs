/*
 * AEPS bank 2 authentication request, sent encrypted.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPS;

namespace PELNODEX.Contract.Requests.AEPS
{
    /// <summary>
    /// MediatR request, answered with an AEPSBank2AuthenticationResponse.
    /// </summary>
    public class AEPSBank2AuthenticationRequest : IRequest<AEPSBank2AuthenticationResponse>
    {
        /// <summary>
        /// The whole payload is one opaque string; no typed fields are split out here.
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// Both ids default to 0 if not bound.
        /// </summary>
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
