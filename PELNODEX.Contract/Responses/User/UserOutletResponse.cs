/*
 * A user outlet returned to the caller.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class UserOutletResponse
    {
        public int OutletID { get; set; }
        public string OutletName { get; set; }
        public string OutletAddress { get; set; }
        public string OutletPincode { get; set; }
    }
}
