/* Customer of a gold/silver activation answer. Mapped from CustomerActivateEntity. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class CustomerActivationResponse
{
    public string customer_id { get; set; }
}
