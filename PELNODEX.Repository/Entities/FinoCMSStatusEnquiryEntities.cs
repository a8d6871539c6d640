/*
 * Plain data holder for a status-enquiry result, with its details nested in a StatusEnqEntity
 * object.
 */
namespace PELNODEX.Repository.Entities
{
    public class FinoCMSStatusEnquiryEntities
    {
        public bool status { get; set; }
        public int response_code { get; set; }
        public StatusEnqEntity data { get; set; }

        public string message { get; set; }
    }
}
