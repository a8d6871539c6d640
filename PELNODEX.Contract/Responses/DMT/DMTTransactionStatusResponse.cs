/*
 * Money transfer status answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTTransactionStatusResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public string ackno { get; set; }
        public string referenceid { get; set; }
    }
}
