/* Gold/silver customer profile by mobile; sent to the provider by DigitalGoldSilverRepository. */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver;

public class DGSCustomerGetprofileRequest : IRequest<DGSCustomerGetprofileResponse>
{
    public string mobile { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
