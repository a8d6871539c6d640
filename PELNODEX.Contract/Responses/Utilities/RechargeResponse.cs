/*
 * Recharge answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Utilities
{
    /// <summary>Read with System.Text.Json: member names are the provider's exact JSON keys.</summary>
    public class RechargeResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public string ackno { get; set; }
        public string refid { get; set; }
    }
}
