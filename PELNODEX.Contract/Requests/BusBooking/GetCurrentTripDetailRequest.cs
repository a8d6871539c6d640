/*
 * Bus trip details request by trip_id.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.BusBooking
{
    public class GetCurrentTripDetailRequest : IRequest<string>
    {
        public int UserId { get; set; }
        public int TenantId { get; set; }
        public int trip_id { get; set; }
    }
}
