/* Gold/silver customer deactivation answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerDeactivationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public CustomerDeactivateEntity? data { get; set; }
}
