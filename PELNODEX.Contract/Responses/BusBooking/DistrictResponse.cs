/*
 * A district of a state, returned to the caller.
 */
namespace PELNODEX.Contract.Responses.BusBooking
{
    public class DistrictResponse
    {
        public int DistrictID { get; set; }
        public string DistrictName { get; set; }
    }
}
