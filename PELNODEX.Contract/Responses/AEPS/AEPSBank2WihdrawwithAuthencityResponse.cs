/*
 * AEPS bank 2 authenticated withdrawal answer for the caller.
 */
namespace PELNODEX.Contract.Responses.AEPS
{
    /// <summary>
    /// Unlike AEPSBank2CashWithdrawstatusResponse, txnstatus, ackno, amount and bankrrn are all
    /// strings here; only response_code is an int.
    /// </summary>
    public class AEPSBank2WihdrawwithAuthencityResponse
    {
        public bool status { get; set; }
        public string txnstatus { get; set; }
        public string message { get; set; }
        public string ackno { get; set; }
        public string amount { get; set; }
        public string bankrrn { get; set; }
        public int response_code { get; set; }
    }
}
