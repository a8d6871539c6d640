/*
 * The provider's money transfer refund claim answer.
 */
namespace PELNODEX.Repository.Entities;

public class DMTClaimRefundEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public string? ackno { get; set; }
}
