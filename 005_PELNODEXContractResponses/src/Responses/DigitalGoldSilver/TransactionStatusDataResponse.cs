/* Data of a gold/silver transaction status answer. Mapped from TransactionStatusDataEntity. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class TransactionStatusDataResponse
{
    public string refid { get; set; }
}
