/* Remitter registration answer; data carries the registered remitter. Mapped from DMTRegisterRemitterEntities. */
namespace PELNODEX.Contract.Responses.DMT;

public class DMTRegisterRemitterResponse
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
    public RegisterDataResponse data { get; set; }
}
