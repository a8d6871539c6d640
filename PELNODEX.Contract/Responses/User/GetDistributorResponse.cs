/*
 * A distributor returned to the caller.
 */
namespace PELNODEX.Contract.Responses.User
{
    public class GetDistributorResponse
    {
        public int UserID { get; set; }
        public string DistributorName { get; set; }
    }
}
