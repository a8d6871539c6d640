/*
 * The provider's credit card bill payment OTP answer.
 */
namespace PELNODEX.Repository.Entities;

public class CCPayGenerateOtpEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
