/* Customer of a gold/silver customer creation answer. Mapped from CustomerCreateEntity. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class CustomerCreateResponse
{
    public string customer_id { get; set; }
    public string mobile { get; set; }
    public string name { get; set; }
    public string email { get; set; }
    public string pan_number { get; set; }
}
