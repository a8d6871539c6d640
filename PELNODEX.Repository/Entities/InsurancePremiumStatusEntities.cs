/*
 * The provider's insurance premium payment status answer.
 */
namespace PELNODEX.Repository.Entities;

public class InsurancePremiumStatusEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public Data? data { get; set; }
}
