/*
 * Returned gold/silver OTP data; send stateresp with the OTP.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class SendOTPDataResponse
    {
        public string refid { get; set; }
        public string customer_id { get; set; }
        public string quote_id { get; set; }
        public string stateresp { get; set; }
    }
}
