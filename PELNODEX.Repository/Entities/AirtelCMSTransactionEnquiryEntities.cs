/*
 * The provider's Airtel CMS transaction enquiry answer.
 */
namespace PELNODEX.Repository.Entities;

public class AirtelCMSTransactionEnquiryEntities
{
    public bool status { get; set; }
    public int response_code { get; set; }
    public string? message { get; set; }
    public StatusEnqEntity? data { get; set; }
}
