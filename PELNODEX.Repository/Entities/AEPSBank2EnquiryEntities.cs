/*
 * Balance enquiry response. Its nullable text fields stay null when absent from the JSON, while
 * ackno, amount and response_code default to 0.
 */
namespace PELNODEX.Repository.Entities;

public class AEPSBank2EnquiryEntities
{
    public bool status { get; set; }
    public string? message { get; set; }
    public int ackno { get; set; }
    public int amount { get; set; }
    public string? balanceamount { get; set; }
    public string? bankrrn { get; set; }
    public string? bankiin { get; set; }
    public int response_code { get; set; }
    public string? errorcode { get; set; }
    public string? clientrefno { get; set; }
}
