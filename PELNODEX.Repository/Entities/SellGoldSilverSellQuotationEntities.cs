/*
 * The provider's gold/silver sell quotation answer.
 */
namespace PELNODEX.Repository.Entities;

public class SellGoldSilverSellQuotationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public SellQuotationDataEntity? data { get; set; }
}
