/*
 * Gold/silver customer balance request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DigitalGoldSilver;

namespace PELNODEX.Contract.Requests.DigitalGoldSilver
{
    /// <summary>
    /// MediatR request, answered with a DGSCustomerBalanceGetResponse; customer_id is its only key.
    /// </summary>
    public class DGSCustomerBalanceGetRequest : IRequest<DGSCustomerBalanceGetResponse>
    {
        public string customer_id { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
