/* Gold/silver buy execution answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class BuyGoldSilverBuyExecuteEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public BuyExecuteDataEntity? data { get; set; }
}
