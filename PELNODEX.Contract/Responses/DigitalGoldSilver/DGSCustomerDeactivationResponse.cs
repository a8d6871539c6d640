/*
 * Gold/silver customer deactivation answer for the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class DGSCustomerDeactivationResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public CustomerDeactivateResponse data { get; set; }
    }
}
