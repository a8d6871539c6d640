/*
 * The provider's credit card payment status answer.
 */
namespace PELNODEX.Repository.Entities;

public class CCPaymentStatusEnquiryEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public StatusDataEntity? data { get; set; }
}
