/*
 * Data in a gold/silver buy execution answer.
 */
namespace PELNODEX.Repository.Entities;

public class BuyExecuteDataEntity
{
    public string? refid { get; set; }
    public string? customer_id { get; set; }
    public string? quote_id { get; set; }
}
