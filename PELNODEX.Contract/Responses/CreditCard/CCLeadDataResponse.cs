/*
 * Transaction id and refid of a returned credit card lead.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class CCLeadDataResponse
    {
        public int transactionid { get; set; }
        public string refid { get; set; }
    }
}
