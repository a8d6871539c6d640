/* Gold/silver customer deactivation; sent to the provider by DigitalGoldSilverRepository. */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver;

public class DGSCustomerDeactivationRequest : IRequest<DGSCustomerDeactivationResponse>
{
    public string customer_id { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
