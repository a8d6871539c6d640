/*
 * Data in a returned wallet generate-URL answer.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class GenURLResponse
    {
        public string merchant_code { get; set; }
        public string refid { get; set; }
        public string redirect_url { get; set; }
    }
}
