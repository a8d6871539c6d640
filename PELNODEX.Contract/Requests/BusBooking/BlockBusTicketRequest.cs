/*
 * Bus seat block request from the caller.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.BusBooking
{
    /// <summary>
    /// MediatR request whose handler returns a plain string.
    /// </summary>
    public class BlockBusTicketRequest : IRequest<string>
    {
        public int UserId { get; set; }
        public int TenantId { get; set; }
        public int availableTripId { get; set; }
        public int boardingPointId { get; set; }
        /// <summary>
        /// The seats to block, keyed by string; each InventoryItem carries its fare parts and its
        /// Passenger.
        /// </summary>
        public Dictionary<string, InventoryItem> InventoryItems { get; set; }
    }
}
