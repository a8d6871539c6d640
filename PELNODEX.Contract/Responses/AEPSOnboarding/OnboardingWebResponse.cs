/*
 * AEPS web onboarding URL answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.AEPSOnboarding
{
    public class OnboardingWebResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public string redirecturl { get; set; }
    }
}
