/*
 * The provider's insurance premium bill fetch answer.
 */
namespace PELNODEX.Repository.Entities;

public class InsuranceBillDetailsEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public BillFetchEntity? bill_fetch { get; set; }
}
