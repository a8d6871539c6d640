/*
 * A city in a returned bus source city answer.
 */
namespace PELNODEX.Contract.Responses.BusBooking
{
    public class CityResponse
    {
        public int id { get; set; }
        public string name { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string locationType { get; set; }
        public string state { get; set; }
        public int stateId { get; set; }
    }
}
