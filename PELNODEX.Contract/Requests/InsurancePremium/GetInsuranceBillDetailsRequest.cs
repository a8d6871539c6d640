/*
 * Insurance premium bill fetch request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.InsurancePremiun;

namespace PELNODEX.Contract.Requests.InsurancePremium
{
    /// <summary>
    /// Bill fetch dispatched by MediatR to the handler returning GetBillDetailsResponse; canumber,
    /// ad1, ad2 and mode are strings that stay null if unset.
    /// </summary>
    public class GetInsuranceBillDetailsRequest : IRequest<GetBillDetailsResponse>
    {
        public string canumber { get; set; }
        public string ad1 { get; set; }
        public string ad2 { get; set; }
        public string mode { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
