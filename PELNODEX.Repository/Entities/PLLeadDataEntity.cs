/*
 * Transaction id and refid in a personal loan lead answer.
 */
namespace PELNODEX.Repository.Entities;

public class PLLeadDataEntity
{
    public int transactionid { get; set; }
    public string? refid { get; set; }
}
