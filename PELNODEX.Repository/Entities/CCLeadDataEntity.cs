/*
 * Transaction id and refid in a credit card lead answer.
 */
namespace PELNODEX.Repository.Entities;

public class CCLeadDataEntity
{
    public int transactionid { get; set; }
    public string? refid { get; set; }
}
