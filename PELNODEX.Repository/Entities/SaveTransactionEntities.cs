/*
 * Parameters for the transaction save procedure.
 */
using PELNODEX.Shared;

namespace PELNODEX.Repository.Entities;

/// <summary>
/// Carries a transaction for the save procedure; TransactionType uses the shared TransactionEnums,
/// Amount is a decimal, and CreatedBy is an int, unlike the string CreatedBy in SaveAPILogEntities.
/// </summary>
public class SaveTransactionEntities
{
    public int TenantId { get; set; }
    public int UserId { get; set; }
    public TransactionEnums TransactionType { get; set; }
    public int ApiLogId { get; set; }
    public string ReferenceId { get; set; }
    public string canumber { get; set; }
    public decimal Amount { get; set; }
    public string Status { get; set; }
    public int CreatedBy { get; set; }
}
