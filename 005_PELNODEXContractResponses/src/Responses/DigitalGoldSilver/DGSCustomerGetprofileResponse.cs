/* Gold/silver customer profile answer; data carries the customer. Mapped from DGSCustomerGetprofileEntities. */
namespace PELNODEX.Contract.Responses.DigitalGoldSilver;

public class DGSCustomerGetprofileResponse
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string message { get; set; }
    public DataResponse data { get; set; }
}
