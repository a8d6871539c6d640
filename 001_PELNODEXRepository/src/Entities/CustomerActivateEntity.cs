/* Customer of a gold/silver activation answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class CustomerActivateEntity
{
    public string? customer_id { get; set; }
}
