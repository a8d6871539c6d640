/*
 * Returned bus source city answer, filtered by SearchText.
 */
namespace PELNODEX.Contract.Responses.BusBooking
{
    public class GetSourceCityResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public DataResponse data { get; set; }
    }
}
