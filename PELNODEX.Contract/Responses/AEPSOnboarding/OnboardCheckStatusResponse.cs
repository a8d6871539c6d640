/*
 * AEPS onboarding status answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.AEPSOnboarding
{
    public class OnboardCheckStatusResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
