/*
 * The city list in a returned bus source city answer.
 */
namespace PELNODEX.Contract.Responses.BusBooking
{
    public class DataResponse
    {
        public List<CityResponse> cities { get; set; }
    }
}
