/*
 * Customer in a returned gold/silver activation answer.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class CustomerActivationResponse
    {
        public string customer_id { get; set; }
    }
}
