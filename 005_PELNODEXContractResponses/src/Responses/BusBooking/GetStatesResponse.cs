namespace PELNODEX.Contract.Responses.BusBooking
{
    public class GetStatesResponse
    {
        public List<StateData> stateData { get; set; }
    }
}
