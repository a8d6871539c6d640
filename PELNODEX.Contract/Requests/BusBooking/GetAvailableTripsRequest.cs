/*
 * Bus trip search by source, destination and date.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.BusBooking
{
    public class GetAvailableTripsRequest : IRequest<string>
    {
        public int UserId { get; set; }
        public int TenantId { get; set; }
        public int source_id { get; set; }
        public int destination_id { get; set; }
        public string date_of_journey { get; set; }
    }
}
