/* Customer of a gold/silver deactivation answer. Mapped from CustomerDeactivateEntity. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class CustomerDeactivateResponse
{
    public string customer_id { get; set; }
}
