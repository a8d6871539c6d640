/*
 * A service in a user's service list.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class GetServiceListResponse
    {
        public int ServiceID { get; set; }
        public string ServiceName { get; set; }
    }
}
