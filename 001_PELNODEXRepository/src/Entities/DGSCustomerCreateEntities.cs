/* Gold/silver customer creation answer; data carries the new customer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerCreateEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public CustomerCreateEntity? data { get; set; }
}
