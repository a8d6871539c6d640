/*
 * Withdrawal status response. ackno, amount and txnstatus are ints and bankrrn (twelve digits)
 * a long, so non-numeric or out-of-range JSON values make Newtonsoft deserialization throw.
 */
namespace PELNODEX.Repository.Entities;

public class AEPSBank2CashWithdrawstatusEntities
{
    public bool status {  get; set; }
    public int txnstatus { get; set; }
    public string message { get; set; }
    public int ackno { get; set; }
    public int amount {  get; set; }
    public long bankrrn {  get; set; }
    public int response_code {  get; set; }
}
