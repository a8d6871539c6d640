/*
 * A transaction row from the database.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds one saved transaction as read back; TransactionType comes back as a plain int rather than
/// the TransactionEnums that SaveTransactionEntities uses.
/// </summary>
public class TransactionEntities
{
    public int TransactionID { get; set; }
    public int UserID { get; set; }
    public int TransactionType { get; set; }
    public string ReferenceID { get; set; }
    public string canumber { get; set; }
    public decimal Amount { get; set; }
    public string Status { get; set; }
    public DateTime CreatedOn { get; set; }
}
