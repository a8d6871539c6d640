/* Gold/silver customer profile answer; data carries the customer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerGetprofileEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public DataEntity? data { get; set; }
}
