/*
 * The provider's wallet fund transfer status answer.
 */
namespace PELNODEX.Repository.Entities;

public class WalletFundTransferStatusEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public FundTransEntity? data { get; set; }
}
