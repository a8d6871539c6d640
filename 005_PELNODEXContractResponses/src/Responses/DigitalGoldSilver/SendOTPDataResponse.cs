/* Data of a gold/silver buy OTP answer; stateresp goes back with the OTP. Mapped from SendOTPDataEntity. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class SendOTPDataResponse
{
    public string refid { get; set; }
    public string customer_id { get; set; }
    public string quote_id { get; set; }
    public string stateresp { get; set; }
}
