/*
 * AEPS bank 2 registration answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.AEPS
{
    public class AEPSBank2RegistrationResponse
    {
        public int response_code { get; set; }
        public bool status { get; set; }
        public string message { get; set; }
        public string errorcode { get; set; }
    }
}
