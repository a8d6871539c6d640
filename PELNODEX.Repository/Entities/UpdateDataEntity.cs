/*
 * The customer in a gold/silver profile update answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds the customer returned by a gold/silver profile update; it has the same fields as
/// DataEntity, but its addresses use BillingAddrEntity and DeliveryAddrEntity rather than the
/// profile address types.
/// </summary>
public class UpdateDataEntity
{
    public string? customer_id { get; set; }
    public string? mobile { get; set; }
    public string? name { get; set; }
    public string? email { get; set; }
    public string? pan_number { get; set; }
    public BillingAddrEntity? billing_address { get; set; }
    public DeliveryAddrEntity? delivery_address { get; set; }
}
