/* Gold/silver sell quotation answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class SellGoldSilverSellQuotationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public SellQuotationDataEntity? data { get; set; }
}
