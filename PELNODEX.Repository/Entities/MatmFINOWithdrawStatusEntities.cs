/*
 * The provider's Fino micro ATM withdrawal status answer.
 */
namespace PELNODEX.Repository.Entities;

public class MatmFINOWithdrawStatusEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
