/*
 * Bus source city search request by SearchText.
 */
using MediatR;
using PELNODEX.Contract.Responses.BusBooking;

namespace PELNODEX.Contract.Requests.BusBooking
{
    public class GetSourceCityRequest : IRequest<GetSourceCityResponse>
    {
        public int UserId { get; set; }
        public int TenantId { get; set; }
        public string SearchText { get; set; }
    }
}
