/*
 * The provider's gold/silver customer profile answer.
 */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerGetprofileEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public DataEntity? data { get; set; }
}
