/*
 * The provider's gold/silver profile update answer.
 */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerUpdateProfileEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public UpdateDataEntity? data { get; set; }
}
