/*
 * The provider's wallet agent registration answer.
 */
namespace PELNODEX.Repository.Entities;

public class WalletAgentRegistrationEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
