/*
 * AEPS bank 2 withdrawal status answer returned to the caller.
 */
namespace PELNODEX.Contract.Responses.AEPS
{
    public class AEPSBank2CashWithdrawstatusResponse
    {
        public bool status { get; set; }
        public int txnstatus { get; set; }
        public string message { get; set; }
        public int ackno { get; set; }
        public int amount { get; set; }
        public long bankrrn { get; set; }
        public int response_code { get; set; }
    }
}
