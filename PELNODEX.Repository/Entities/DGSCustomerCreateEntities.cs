/*
 * The provider's gold/silver customer creation answer.
 */
namespace PELNODEX.Repository.Entities;

public class DGSCustomerCreateEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public CustomerCreateEntity? data { get; set; }
}
