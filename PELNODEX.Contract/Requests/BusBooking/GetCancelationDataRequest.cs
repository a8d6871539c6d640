/*
 * Bus ticket cancellation data request by ref_id.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.BusBooking
{
    public class GetCancelationDataRequest : IRequest<string>
    {
        public int userid { get; set; }
        public int tenantid { get; set; }
        public int ref_id { get; set; }
    }
}
