/*
 * The provider's gold/silver customer deactivation answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// A missing status reads as false and a missing response_code as 0; data stays null unless the
/// answer includes a customer.
/// </summary>
public class DGSCustomerDeactivationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public CustomerDeactivateEntity? data { get; set; }
}
