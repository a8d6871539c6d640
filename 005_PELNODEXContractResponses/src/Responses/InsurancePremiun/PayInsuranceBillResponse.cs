/* Insurance premium payment answer, read with System.Text.Json: names keep the JSON's lowercase. */
namespace PELNODEX.Contract.Responses.InsurancePremiun;

public class PayInsuranceBillResponse
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
    public string ackno { get; set; }
}
