/*
 * The customer in a gold/silver profile answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds a gold/silver customer profile: id, mobile, name, email and PAN as nullable strings, plus
/// separate billing and delivery address objects, either of which may be null.
/// </summary>
public class DataEntity
{
    public string? customer_id { get; set; }
    public string? mobile { get; set; }
    public string? name { get; set; }
    public string? email { get; set; }
    public string? pan_number { get; set; }
    public BillingAddressEntity? billing_address { get; set; }
    public DeliveryAddressEntity? delivery_address { get; set; }
}
