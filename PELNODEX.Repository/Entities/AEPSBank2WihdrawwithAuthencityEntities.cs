/*
 * Authenticated withdrawal response. Unlike the cash-withdraw status type, txnstatus, ackno,
 * amount and bankrrn are strings, so both numeric and text JSON values are accepted.
 */
namespace PELNODEX.Repository.Entities;

public class AEPSBank2WihdrawwithAuthencityEntities
{
    public bool status { get; set; }
    public string txnstatus { get; set; }
    public string message { get; set; }
    public string ackno { get; set; }
    public string amount { get; set; }
    public string bankrrn { get; set; }
    public int response_code { get; set; }
}
