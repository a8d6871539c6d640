/*
 * Gold/silver customer creation answer for the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class DGSCustomerCreateResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public CustomerCreateResponse data { get; set; }
    }
}
