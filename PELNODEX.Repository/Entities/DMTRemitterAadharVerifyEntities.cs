/*
 * The provider's remitter Aadhaar verification answer.
 */
namespace PELNODEX.Repository.Entities;

public class DMTRemitterAadharVerifyEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
}
