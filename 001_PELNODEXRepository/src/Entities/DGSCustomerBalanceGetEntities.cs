/* Gold/silver customer balance answer; data carries the balances. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerBalanceGetEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public CustomerBalanceGetEntity? data { get; set; }
}
