/*
 * The provider's wallet refund transaction answer.
 */
namespace PELNODEX.Repository.Entities;

public class WalletRefundTransactionEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public RefundTransEntity? data { get; set; }
}
