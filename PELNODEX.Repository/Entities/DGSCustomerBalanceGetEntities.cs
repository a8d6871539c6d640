/*
 * The provider's gold/silver customer balance answer.
 */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerBalanceGetEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public CustomerBalanceGetEntity? data { get; set; }
}
