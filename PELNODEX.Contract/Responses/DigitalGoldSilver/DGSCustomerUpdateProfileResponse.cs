/*
 * Gold/silver profile update answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class DGSCustomerUpdateProfileResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public UpdateDataResponse data { get; set; }
    }
}
