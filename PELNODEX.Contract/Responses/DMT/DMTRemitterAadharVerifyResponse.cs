/*
 * Remitter Aadhaar verification answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTRemitterAadharVerifyResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
