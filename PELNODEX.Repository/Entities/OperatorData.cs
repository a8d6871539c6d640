/*
 * An operator in the provider's recharge operator list.
 */
namespace PELNODEX.Repository.Entities;

public class OperatorData
{
    public int id { get; set; }
    public string name { get; set; }
    public string category { get; set; }
}
