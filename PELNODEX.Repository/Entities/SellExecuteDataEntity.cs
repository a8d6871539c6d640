/*
 * Data in a gold/silver sell execution answer.
 */
namespace PELNODEX.Repository.Entities;

public class SellExecuteDataEntity
{
    public string? refid { get; set; }
    public string? customer_id { get; set; }
    public string? quote_id { get; set; }
}
