/* Data of a gold/silver transaction status answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class TransactionStatusDataEntity
{
    public string? refid { get; set; }
}
