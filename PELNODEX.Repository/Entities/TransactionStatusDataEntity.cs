/*
 * Data in a gold/silver transaction status answer.
 */
namespace PELNODEX.Repository.Entities;

public class TransactionStatusDataEntity
{
    public string? refid { get; set; }
}
