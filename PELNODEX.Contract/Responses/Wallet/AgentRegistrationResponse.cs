/*
 * Wallet agent registration answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Wallet
{
    public class AgentRegistrationResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
