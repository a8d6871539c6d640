/*
 * Bus seat block payload for the provider.
 */
namespace PELNODEX.Repository.Entities;

public class BlockBusTicketEntities
{
    public int availableTripId { get; set; }
    public int boardingPointId { get; set; }
    public Dictionary<string, InventoryItemEntity> inventoryItemEntity { get; set; }
}
