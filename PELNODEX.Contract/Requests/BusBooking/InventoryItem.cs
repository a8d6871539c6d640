/*
 * A seat and its passenger in a bus seat block request.
 */
namespace PELNODEX.Contract.Requests.BusBooking
{
    public class InventoryItem
    {
        public string SeatName { get; set; }
        public decimal Fare { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal OperatorServiceCharge { get; set; }
        public bool LadiesSeat { get; set; }
        public Passenger Passenger { get; set; }
    }
}
