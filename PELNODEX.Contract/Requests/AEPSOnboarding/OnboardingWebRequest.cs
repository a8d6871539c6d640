/*
 * AEPS web onboarding URL request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPSOnboarding;

namespace PELNODEX.Contract.Requests.AEPSOnboarding
{
    /// <summary>
    /// MediatR request, answered with an OnboardingWebResponse.
    /// </summary>
    public class OnboardingWebRequest : IRequest<OnboardingWebResponse>
    {
        public string merchantcode { get; set; }
        public string mobile { get; set; }
        /// <summary>
        /// is_new is a string rather than a bool, so any text passes at this level.
        /// </summary>
        public string is_new { get; set; }
        public string email { get; set; }
        public string firm { get; set; }
        /// <summary>
        /// callback is a plain string; no URL format is checked here.
        /// </summary>
        public string callback { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
