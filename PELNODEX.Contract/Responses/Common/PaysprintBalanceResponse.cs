/*
 * Cash balance answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.Common
{
    public class PaysprintBalanceResponse
    {
        public bool Status { get; set; }
        public string CdWallet { get; set; }
    }
}
