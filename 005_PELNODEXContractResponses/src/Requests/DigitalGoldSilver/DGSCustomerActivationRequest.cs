/* Gold/silver customer activation; sent to the provider by DigitalGoldSilverRepository. */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver;

public class DGSCustomerActivationRequest : IRequest<DGSCustomerActivationResponse>
{
    public string customer_id { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
