/*
 * The provider's AEPS onboarding status answer.
 */
namespace PELNODEX.Repository.Entities;

public class OnboardCheckStatusEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
