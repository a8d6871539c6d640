/*
 * District list request for a state.
 */
using PELNODEX.Contract.Responses.BusBooking;
using MediatR;

namespace PELNODEX.Contract.Requests.User
{
    public class GetDistrictRequest : IRequest<IEnumerable<DistrictResponse>>
    {
        public int stateid { get; set; }
    }
}
