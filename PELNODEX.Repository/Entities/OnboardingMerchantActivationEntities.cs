/*
 * The provider's AEPS merchant activation answer.
 */
namespace PELNODEX.Repository.Entities;

public class OnboardingMerchantActivationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
