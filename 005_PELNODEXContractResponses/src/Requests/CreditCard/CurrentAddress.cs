/* The current_address part of a credit card or personal loan lead request. */
namespace PELNODEX.Contract.Requests.CreditCard
{
    public class CurrentAddress
    {
        public string address { get; set; }
        public string pinCode { get; set; }
        public string landMark { get; set; }
    }
}
