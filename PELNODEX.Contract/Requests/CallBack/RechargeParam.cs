/*
 * Recharge details of a callback, also saved as a transaction.
 */
namespace PELNODEX.Contract.Requests.CallBack
{
    public class RechargeParam
    {
        public string Operatorid { get; set; }
        public string Canumber { get; set; }
        public decimal Amount { get; set; }
        public string Ackno { get; set; }
        public string Operator { get; set; }
        public string Referenceid { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
    }
}
