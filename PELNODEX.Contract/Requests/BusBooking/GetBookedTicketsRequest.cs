/*
 * Booked ticket fetch request by ref_id.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.BusBooking
{
    public class GetBookedTicketsRequest : IRequest<string>
    {
        public int userid { get; set; }
        public int tenantid { get; set; }
        public long ref_id { get; set; }
    }
}
