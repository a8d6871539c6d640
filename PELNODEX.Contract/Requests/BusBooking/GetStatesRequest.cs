/*
 * Bus booking state list request.
 */
using MediatR;
using PELNODEX.Contract.Responses.BusBooking;

namespace PELNODEX.Contract.Requests.BusBooking
{
    public class GetStatesRequest : IRequest<GetStatesResponse>
    {
    }
}
