/*
 * Gold/silver customer profile answer for the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class DGSCustomerGetprofileResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public DataResponse data { get; set; }
    }
}
