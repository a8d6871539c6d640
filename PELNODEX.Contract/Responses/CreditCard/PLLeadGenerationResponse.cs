/*
 * Personal loan lead generation answer for the caller.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class PLLeadGenerationResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public PLLeadDataResponse data { get; set; }
    }
}
