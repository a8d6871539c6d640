/*
 * Customer in a gold/silver activation answer.
 */
namespace PELNODEX.Repository.Entities;

public class CustomerActivateEntity
{
    public string? customer_id { get; set; }
}
