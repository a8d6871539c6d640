/*
 * The provider's gold/silver sell execution answer.
 */
namespace PELNODEX.Repository.Entities;

public class SellGoldSilverSellExecuteEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public SellExecuteDataEntity? data { get; set; }
}
