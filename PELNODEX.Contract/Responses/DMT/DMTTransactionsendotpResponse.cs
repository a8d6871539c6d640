/*
 * Money transfer OTP answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.DMT
{
    public class DMTTransactionsendotpResponse
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public string message { get; set; }
        public string stateresp { get; set; }
    }
}
