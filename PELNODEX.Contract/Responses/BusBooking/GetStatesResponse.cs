/*
 * Bus booking state list answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.BusBooking
{
    public class GetStatesResponse
    {
        public List<StateData> stateData { get; set; }
    }
}
