/* Balances of a gold/silver customer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class CustomerBalanceGetEntity
{
    public string? customer_id { get; set; }
    public decimal gold_balance { get; set; }
    public decimal silver_balance { get; set; }
}
