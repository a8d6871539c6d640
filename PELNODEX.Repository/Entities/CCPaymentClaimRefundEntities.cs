/*
 * The provider's credit card refund claim answer.
 */
namespace PELNODEX.Repository.Entities;

public class CCPaymentClaimRefundEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
