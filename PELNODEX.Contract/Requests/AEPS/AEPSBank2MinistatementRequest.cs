/*
 * AEPS bank 2 mini-statement request, sent encrypted.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPS;

namespace PELNODEX.Contract.Requests.AEPS
{
    /// <summary>
    /// MediatR request, answered with an AEPSBank2MinistatementResponse.
    /// </summary>
    public class AEPSBank2MinistatementRequest : IRequest<AEPSBank2MinistatementResponse>
    {
        /// <summary>
        /// The whole payload is one opaque string; this type keeps no typed fields.
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// Both ids default to 0 if not bound.
        /// </summary>
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
