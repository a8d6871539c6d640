/* Insurance premium payment status answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class InsurancePremiumStatusEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public Data? data { get; set; }
}
