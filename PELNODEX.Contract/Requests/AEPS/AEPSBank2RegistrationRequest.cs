/*
 * AEPS bank 2 registration request, sent encrypted.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPS;

namespace PELNODEX.Contract.Requests.AEPS
{
    /// <summary>
    /// MediatR request, answered with an AEPSBank2RegistrationResponse.
    /// </summary>
    public class AEPSBank2RegistrationRequest : IRequest<AEPSBank2RegistrationResponse>
    {
        /// <summary>
        /// The whole payload is one opaque string, not split into fields.
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// Both ids default to 0 if not bound.
        /// </summary>
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
