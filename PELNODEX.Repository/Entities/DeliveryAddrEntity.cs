/*
 * Delivery address in a gold/silver profile update answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds the delivery address of a profile update answer and is used by UpdateDataEntity; its
/// nullable string members match DeliveryAddressEntity's one for one.
/// </summary>
public class DeliveryAddrEntity
{
    public string? id { get; set; }
    public string? line1 { get; set; }
    public string? line2 { get; set; }
    public string? city { get; set; }
    public string? state { get; set; }
    public string? statecode { get; set; }
    public string? zip { get; set; }
    public string? country { get; set; }
    public string? mobile { get; set; }
}
