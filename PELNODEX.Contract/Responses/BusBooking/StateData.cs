/*
 * A state in a returned bus booking state list.
 */
namespace PELNODEX.Contract.Responses.BusBooking
{
    public class StateData
    {
        public int StateID { get; set; }
        public string StateName { get; set; }
    }
}
