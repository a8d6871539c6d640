/*
 * The provider's wallet generate-URL answer.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds a generate-URL result: success flag, response code, message and optional data carrying
/// merchant_code, refid and redirect_url.
/// </summary>
public class WalletGenerateURLEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public GenURLEntity? data { get; set; }
}
