/*
 * Money transfer answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTTransactionResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public string ackno { get; set; }
        public string referenceid { get; set; }
    }
}
