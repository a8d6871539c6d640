/*
 * The provider's gold/silver buy quotation answer.
 */
namespace PELNODEX.Repository.Entities;

public class BuyGoldSilverGetQuotationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public GetQuotationDataEntity? data { get; set; }
}
