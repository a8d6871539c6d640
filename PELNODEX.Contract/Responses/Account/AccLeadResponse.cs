/*
 * Account or credit card lead answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Account
{
    public class AccLeadResponse
    {
        public bool status { get; set; }
        public string message { get; set; }
        public AccLeadDataResponse data { get; set; }
    }
}
