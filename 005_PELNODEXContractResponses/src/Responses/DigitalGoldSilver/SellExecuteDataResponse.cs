/* Data of a gold/silver sell execution answer. Mapped from SellExecuteDataEntity. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class SellExecuteDataResponse
{
    public string refid { get; set; }
    public string customer_id { get; set; }
    public string quote_id { get; set; }
}
