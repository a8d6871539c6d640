/*
 * The provider's credit card refund OTP answer.
 */
namespace PELNODEX.Repository.Entities;

public class CCPaymentRefundOtpEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
