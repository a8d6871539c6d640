/*
 * The refid in a returned credit card payment status.
 */
namespace PELNODEX.Contract.Responses.CreditCard
{
    public class StatusDataResponse
    {
        public string refid { get; set; }
    }
}
