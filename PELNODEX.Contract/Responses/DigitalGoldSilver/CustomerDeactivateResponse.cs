/*
 * Customer in a returned gold/silver deactivation answer.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class CustomerDeactivateResponse
    {
        public string customer_id { get; set; }
    }
}
