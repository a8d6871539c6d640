/*
 * Gold/silver customer activation answer for the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class DGSCustomerActivationResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public CustomerActivationResponse data { get; set; }
    }
}
