/* Customer of a gold/silver deactivation answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class CustomerDeactivateEntity
{
    public string? customer_id { get; set; }
}
