/*
 * Balances in a gold/silver customer balance answer.
 */
namespace PELNODEX.Repository.Entities;

public class CustomerBalanceGetEntity
{
    public string? customer_id { get; set; }
    public decimal gold_balance { get; set; }
    public decimal silver_balance { get; set; }
}
