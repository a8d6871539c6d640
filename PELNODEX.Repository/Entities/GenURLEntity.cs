/*
 * Redirect data in a wallet generate-URL answer.
 */
namespace PELNODEX.Repository.Entities;

public class GenURLEntity
{
    public string? merchant_code { get; set; }
    public string? refid { get; set; }
    public string? redirect_url { get; set; }
}
