/*
 * Current address in a credit card or loan lead request.
 */
namespace PELNODEX.Contract.Requests.CreditCard
{
    public class CurrentAddress
    {
        public string address { get; set; }
        public string pinCode { get; set; }
        public string landMark { get; set; }
    }
}
