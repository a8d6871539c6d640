/* Gold/silver customer profile update answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerUpdateProfileEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public UpdateDataEntity? data { get; set; }
}
