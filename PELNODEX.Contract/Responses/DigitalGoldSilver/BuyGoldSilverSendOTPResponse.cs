/*
 * Gold/silver buy OTP answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver
{
    public class BuyGoldSilverSendOTPResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public SendOTPDataResponse data { get; set; }
    }
}
