/* Insurance premium bill fetch answer; bill_fetch carries the bill. Read from the provider's JSON. */
namespace PELNODEX.Repository.Entities;

public class InsuranceBillDetailsEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public BillFetchEntity? bill_fetch { get; set; }
}
