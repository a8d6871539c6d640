/*
 * Request id and link in an account or card lead answer.
 */
namespace PELNODEX.Contract.Responses.Account
{
    public class AccLeadDataResponse
    {
        public string request_id { get; set; }
        public string link { get; set; }
    }
}
