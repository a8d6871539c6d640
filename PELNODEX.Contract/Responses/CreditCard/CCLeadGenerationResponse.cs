/*
 * Credit card lead generation answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class CCLeadGenerationResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public CCLeadDataResponse data { get; set; }
    }
}
