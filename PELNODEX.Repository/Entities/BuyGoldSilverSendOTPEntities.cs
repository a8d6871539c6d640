/*
 * The provider's gold/silver buy OTP answer.
 */
namespace PELNODEX.Repository.Entities;

public class BuyGoldSilverSendOTPEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public SendOTPDataEntity? data { get; set; }
}
