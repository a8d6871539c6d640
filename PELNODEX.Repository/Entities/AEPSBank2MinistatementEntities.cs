/*
 * Mini-statement response: header fields such as balance and bank references, plus a list of
 * MinistatementEntity rows whose date, txnType, amount and narration are all strings.
 */
using System.Collections.Generic;

namespace PELNODEX.Repository.Entities;

public class AEPSBank2MinistatementEntities
{
    public bool status { get; set; }
    public int ackno {  get; set; }
    public string datetime { get; set; }
    public string balanceamount {  get; set; }
    public string bankrrn { get; set; }
    public string bankiin { get; set; }
    public string message { get; set; }
    public string errorcode { get; set; }
    /// <summary>
    /// This stays null when the JSON has no ministatement array, so callers must check before
    /// iterating. An empty array gives an empty list.
    /// </summary>
    public List<MinistatementEntity> ministatement { get; set; }
    public int response_code {  get; set; }

}
public class MinistatementEntity
{
    public string date { get; set;}
    public string txnType { get; set;}
    public string amount { get; set;}
    public string narration { get; set;}
}
