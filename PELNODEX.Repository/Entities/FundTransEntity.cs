/*
 * Data in a wallet fund transfer status answer.
 */
namespace PELNODEX.Repository.Entities;

public class FundTransEntity
{
    public string? referenceid { get; set; }
    public string? merchant_code { get; set; }
}
