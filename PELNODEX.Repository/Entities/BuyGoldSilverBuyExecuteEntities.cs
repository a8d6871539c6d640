/*
 * The provider's gold/silver buy execution answer.
 */
namespace PELNODEX.Repository.Entities;

public class BuyGoldSilverBuyExecuteEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public BuyExecuteDataEntity? data { get; set; }
}
