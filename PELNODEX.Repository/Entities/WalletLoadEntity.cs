/*
 * Data in a wallet load status answer.
 */
namespace PELNODEX.Repository.Entities;

public class WalletLoadEntity
{
    public string? refid { get; set; }
    public string? merchant_code { get; set; }
}
