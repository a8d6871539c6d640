/* Remitter Aadhaar verification answer. Mapped from DMTRemitterAadharVerifyEntities. */
namespace PELNODEX.Contract.Responses.DMT;

public class DMTRemitterAadharVerifyResponse
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
}
