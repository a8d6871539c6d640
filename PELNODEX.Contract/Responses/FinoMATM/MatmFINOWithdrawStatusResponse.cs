/*
 * Fino micro ATM withdrawal status answer for the caller.
 */
namespace PELNODEX.Contract.Responses.FinoMATM
{
    public class MatmFINOWithdrawStatusResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
    }
}
