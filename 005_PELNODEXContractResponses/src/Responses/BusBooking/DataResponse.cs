namespace PELNODEX.Contract.Responses.BusBooking
{
    public class DataResponse
    {
        public List<CityResponse> cities { get; set; }
    }
}
