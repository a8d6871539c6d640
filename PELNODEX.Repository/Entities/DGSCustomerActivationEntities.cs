/*
 * The provider's gold/silver customer activation answer.
 */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerActivationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public CustomerActivateEntity? data { get; set; }
}
