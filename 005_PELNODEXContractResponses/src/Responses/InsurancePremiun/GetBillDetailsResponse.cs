/* Insurance premium bill fetch answer; bill_fetch carries the bill. Mapped from InsuranceBillDetailsEntities. */
namespace PELNODEX.Contract.Responses.InsurancePremiun;

public class GetBillDetailsResponse
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
    public BillFetch bill_fetch { get; set; }
}
