/*
 * Remitter lookup answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTQueryRemitterResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public DMTDataResponse data { get; set; }
    }
}
