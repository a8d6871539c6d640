/* Quote of a gold/silver sell quotation answer. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class SellQuotationDataEntity
{
    public string? quote_id { get; set; }
    public string? customer_id { get; set; }
    public string? calculation_type { get; set; }
    public decimal amount { get; set; }
    public decimal quantity { get; set; }
    public string? metal_type { get; set; }
}
