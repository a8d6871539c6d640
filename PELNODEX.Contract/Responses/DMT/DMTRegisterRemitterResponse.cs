/*
 * Remitter registration answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTRegisterRemitterResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public RegisterDataResponse data { get; set; }
    }
}
