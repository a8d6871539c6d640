/* Data of a gold/silver buy OTP answer; stateresp goes back with the OTP. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class SendOTPDataEntity
{
    public string? refid { get; set; }
    public string? customer_id { get; set; }
    public string? quote_id { get; set; }
    public string? stateresp { get; set; }
}
