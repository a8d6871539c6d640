/*
 * Data in a wallet refund transaction answer.
 */
namespace PELNODEX.Repository.Entities;

public class RefundTransEntity
{
    public string? referenceid { get; set; }
    public string? merchant_code { get; set; }
}
