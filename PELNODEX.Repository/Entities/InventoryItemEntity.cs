/*
 * A seat and its passenger in a bus seat block payload.
 */
namespace PELNODEX.Repository.Entities;

public class InventoryItemEntity
{
    public string SeatName { get; set; }
    public decimal Fare { get; set; }
    public decimal ServiceTax { get; set; }
    public decimal OperatorServiceCharge { get; set; }
    public bool LadiesSeat { get; set; }
    public PassengerEntity passenger { get; set; }
}
