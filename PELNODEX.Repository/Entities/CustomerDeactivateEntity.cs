/*
 * Customer in a gold/silver deactivation answer.
 */
namespace PELNODEX.Repository.Entities;

public class CustomerDeactivateEntity
{
    public string? customer_id { get; set; }
}
