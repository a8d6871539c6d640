/*
 * AEPS onboarding status request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPSOnboarding;

namespace PELNODEX.Contract.Requests.AEPSOnboarding
{
    /// <summary>
    /// MediatR request, answered with an OnboardCheckStatusResponse.
    /// </summary>
    public class OnboardCheckStatusRequest : IRequest<OnboardCheckStatusResponse>
    {
        /// <summary>
        /// merchantcode, mobile and pipe are plain strings, with no format checks in this type.
        /// </summary>
        public string merchantcode { get; set; }
        public string mobile { get; set; }
        public string pipe { get; set; }
        /// <summary>
        /// Both ids default to 0 when not bound.
        /// </summary>
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
