/*
 * AEPS merchant activation answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.AEPSOnboarding
{
    public class OnboardingMerchantActivationResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
