/*
 * AEPS merchant activation request; piddata is sent encrypted.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPSOnboarding;

namespace PELNODEX.Contract.Requests.AEPSOnboarding
{
    /// <summary>
    /// MediatR request, answered with an OnboardingMerchantActivationResponse.
    /// </summary>
    public class OnboardingMerchantActivationRequest : IRequest<OnboardingMerchantActivationResponse>
    {
        public string merchantcode { get; set; }
        public string aadhaar { get; set; }
        /// <summary>
        /// Kept as raw text; this type does not parse it into FingerprintData.
        /// </summary>
        public string piddata { get; set; }
        public string dob { get; set; }
        /// <summary>
        /// is_casa is a string rather than a bool, so any text is accepted at this level.
        /// </summary>
        public string is_casa { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
