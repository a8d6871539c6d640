/*
 * Gold/silver address deletion request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// Identifies the address only by id, with no customer_id; MediatR dispatches it to the handler
    /// returning GoldSilverDeleteAddressResponse.
    /// </summary>
    public class GoldSilverDeleteAddressRequest : IRequest<GoldSilverDeleteAddressResponse>
    {
        public string id { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
