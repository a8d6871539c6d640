/* Data of a gold/silver buy execution answer. Mapped from BuyExecuteDataEntity. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class BuyExecuteDataResponse
{
    public string refid { get; set; }
    public string customer_id { get; set; }
    public string quote_id { get; set; }
}
