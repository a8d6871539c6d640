/* Gold/silver customer activation answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerActivationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public CustomerActivateEntity? data { get; set; }
}
