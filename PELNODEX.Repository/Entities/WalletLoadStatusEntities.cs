/*
 * The provider's wallet load status answer.
 */
namespace PELNODEX.Repository.Entities;

public class WalletLoadStatusEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public WalletLoadEntity? data { get; set; }
}
