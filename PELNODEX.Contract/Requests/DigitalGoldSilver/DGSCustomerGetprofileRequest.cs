/*
 * Gold/silver profile-by-mobile request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// Uses a mobile number rather than customer_id as the lookup key; MediatR dispatches it to the
    /// handler that yields DGSCustomerGetprofileResponse.
    /// </summary>
    public class DGSCustomerGetprofileRequest : IRequest<DGSCustomerGetprofileResponse>
    {
        public string mobile { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
