/*
 * The provider's money transfer OTP answer.
 */
namespace PELNODEX.Repository.Entities;

public class DMTTransactionsendotpEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public string? stateresp { get; set; }
}
