/* Data of a gold/silver buy execution answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class BuyExecuteDataEntity
{
    public string? refid { get; set; }
    public string? customer_id { get; set; }
    public string? quote_id { get; set; }
}
