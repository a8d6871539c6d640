/*
 * The provider's gold/silver quote validation answer.
 */
namespace PELNODEX.Repository.Entities;

public class BuyGoldSilverValidateQuoteEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
