/*
 * Addresses in a gold/silver address listing answer.
 */
namespace PELNODEX.Repository.Entities;

public class AddAddressDataEntity
{
    public string? customer_id { get; set; }
    public List<BillAddressEntity>? billing_address { get; set; }
    public List<DelAddressEntity>? delivery_address { get; set; }
}
