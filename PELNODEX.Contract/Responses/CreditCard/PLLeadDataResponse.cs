/*
 * Transaction id and refid of a returned personal loan lead.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class PLLeadDataResponse
    {
        public int transactionid { get; set; }
        public string refid { get; set; }
    }
}
