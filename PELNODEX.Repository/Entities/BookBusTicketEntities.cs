/*
 * Bus ticket booking payload for the provider.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// refid is a long, and amount and base_fare are decimals, so fares keep exact decimal fractions
/// instead of binary floating-point rounding.
/// </summary>
public class BookBusTicketEntities
{
    public long refid { get; set; }
    public decimal amount { get; set; }
    public decimal base_fare { get; set; }
    public string blockKey { get; set; }
    public string passenger_phone { get; set; }
    public string passenger_email { get; set; }
}
