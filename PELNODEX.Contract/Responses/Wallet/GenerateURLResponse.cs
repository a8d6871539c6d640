/*
 * Wallet generate-URL answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class GenerateURLResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public GenURLResponse data { get; set; }
    }
}
