/*
 * AEPS bank 2 authentication answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.AEPS
{
    public class AEPSBank2AuthenticationResponse
    {
        public int response_code { get; set; }
        public bool status { get; set; }
        public string message { get; set; }
        public string errorcode { get; set; }
    }
}
