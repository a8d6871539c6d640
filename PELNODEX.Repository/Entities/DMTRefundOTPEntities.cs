/*
 * The provider's money transfer refund OTP answer.
 */
namespace PELNODEX.Repository.Entities;

public class DMTRefundOTPEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public string? ackno { get; set; }
}
