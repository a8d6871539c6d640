/*
 * Balances in a returned gold/silver balance answer.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class CustomerBalanceGetResponse
    {
        public string customer_id { get; set; }
        public decimal gold_balance { get; set; }
        public decimal silver_balance { get; set; }
    }
}
