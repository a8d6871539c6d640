/*
 * The quote in a gold/silver buy quotation answer.
 */
namespace PELNODEX.Repository.Entities;

public class GetQuotationDataEntity
{
    public string? quote_id { get; set; }
    public string? customer_id { get; set; }
    public string? calculation_type { get; set; }
    public decimal amount { get; set; }
    public decimal quantity { get; set; }
    public string? metal_type { get; set; }
}
