/*
 * AEPS bank 2 balance enquiry request, sent encrypted.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPS;

namespace PELNODEX.Contract.Requests.AEPS
{
    public class AEPSBank2EnquiryRequest : IRequest<AEPSBank2EnquiryResponse>
    {
        public string Data { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
