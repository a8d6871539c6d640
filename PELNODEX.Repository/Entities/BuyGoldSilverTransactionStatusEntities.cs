/*
 * The provider's gold/silver transaction status answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// status and response_code are value types, so an answer that omits them reads as false and 0,
/// while data may be null.
/// </summary>
public class BuyGoldSilverTransactionStatusEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public TransactionStatusDataEntity? data { get; set; }
}
