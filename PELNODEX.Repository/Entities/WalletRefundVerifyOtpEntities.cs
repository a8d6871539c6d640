/*
 * The provider's wallet refund OTP verification answer.
 */
namespace PELNODEX.Repository.Entities;

public class WalletRefundVerifyOtpEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
