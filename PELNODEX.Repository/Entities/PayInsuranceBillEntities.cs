/*
 * The provider's insurance premium payment answer.
 */
namespace PELNODEX.Repository.Entities;

public class PayInsuranceBillEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public string? ackno { get; set; }
}
