/* Gold/silver quote validation answer. Mapped from BuyGoldSilverValidateQuoteEntities. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class BuyGoldSilverValidateQuoteResponse
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
}
