/*
 * AEPS bank 2 authenticated withdrawal request, encrypted.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPS;

namespace PELNODEX.Contract.Requests.AEPS
{
    /// <summary>
    /// MediatR request, answered with an AEPSBank2WihdrawwithAuthencityResponse.
    /// </summary>
    public class AEPSBank2WihdrawwithAuthencityRequest : IRequest<AEPSBank2WihdrawwithAuthencityResponse>
    {
        /// <summary>
        /// The whole payload is one opaque string, with no typed fields.
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// Both ids default to 0 if not bound.
        /// </summary>
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
