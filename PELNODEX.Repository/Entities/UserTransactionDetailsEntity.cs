/*
 * A user transaction row from the database.
 */
namespace PELNODEX.Repository.Entities;

/// <summary>
/// Holds one transaction from a user's history; it is like TransactionEntities but has no UserID or
/// canumber, and TransactionType is a plain int.
/// </summary>
public class UserTransactionDetailsEntity
{
    public int TransactionID { get; set; }
    public int TransactionType { get; set; }
    public string ReferenceID { get; set; }
    public decimal Amount { get; set; }
    public string Status { get; set; }
    public DateTime CreatedOn { get; set; }
}
