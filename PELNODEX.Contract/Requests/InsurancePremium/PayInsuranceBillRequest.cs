/*
 * Insurance premium payment request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.InsurancePremiun;

namespace PELNODEX.Contract.Requests.InsurancePremium
{
    /// <summary>
    /// Payment request dispatched by MediatR for a PayInsuranceBillResponse; it repeats canumber,
    /// mode, ad1 and ad2 from the bill fetch request and adds ad3, amount and location.
    /// </summary>
    public class PayInsuranceBillRequest : IRequest<PayInsuranceBillResponse>
    {
        public string canumber { get; set; }
        public string mode { get; set; }
        public decimal amount { get; set; }
        public string ad1 { get; set; }
        public string ad2 { get; set; }
        public string ad3 { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        /// <summary>
        /// bill_fetch is a nested BillFetch object, null unless the caller supplies it.
        /// </summary>
        public BillFetch bill_fetch { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
