/*
 * Declares the AEPS onboarding calls: fetching a web onboarding URL, checking onboarding status
 * and activating a merchant. Each takes its contract request and a cancellation token and returns
 * the provider's answer.
 */
using PELNODEX.Contract.Requests.AEPSOnboarding;
using PELNODEX.Repository.Entities;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Interfaces
{
    public interface IAEPSOnboardingRepository
    {
        Task<OnboardingWebEntities> GetOnboardingWebAsync(OnboardingWebRequest onboardingWebRequest, CancellationToken cancellationToken);
        Task<OnboardCheckStatusEntities> GetOnboardCheckStatusAsync(OnboardCheckStatusRequest onboardCheckStatusRequest, CancellationToken cancellationToken);
        Task<OnboardingMerchantActivationEntities> GetOnboardMerchantActivationAsync(OnboardingMerchantActivationRequest onboardMerchantActivationRequest, CancellationToken cancellationToken);
    }
}
