/*
 * A service name and its count for a user.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class GetUserServiceCountsResponse
    {
        public string ServiceName { get; set; }
        public int ServiceCount { get; set; }
    }
}
