/*
 * AEPS merchant location update answer for the caller.
 */
namespace PELNODEX.Contract.Responses.AEPS
{
    public class AEPSBank2MerchantLocationUpdateResponse
    {
        public int response_code { get; set; }
        public bool status { get; set; }
        public string message { get; set; }
    }
}
