/*
 * Gold/silver buy OTP data; stateresp goes back with the OTP.
 */
namespace PELNODEX.Repository.Entities;

public class SendOTPDataEntity
{
    public string? refid { get; set; }
    public string? customer_id { get; set; }
    public string? quote_id { get; set; }
    public string? stateresp { get; set; }
}
