/* Gold/silver address deletion; sent to the provider by DigitalGoldSilverRepository. */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver;

public class GoldSilverDeleteAddressRequest : IRequest<GoldSilverDeleteAddressResponse>
{
    public string id { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
