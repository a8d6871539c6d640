/*
 * The provider's AEPS web onboarding URL answer.
 */
namespace PELNODEX.Repository.Entities;

public class OnboardingWebEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public string? redirecturl { get; set; }
}
