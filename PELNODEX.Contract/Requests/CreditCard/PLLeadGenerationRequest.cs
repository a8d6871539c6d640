/*
 * Personal loan lead generation request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.CreditCard;

namespace PELNODEX.Contract.Requests.CreditCard
{
    /// <summary>
    /// MediatR request, answered with a PLLeadGenerationResponse; its fields match
    /// CCLeadGenerationRequest one for one.
    /// </summary>
    public class PLLeadGenerationRequest : IRequest<PLLeadGenerationResponse>
    {
        public int userId { get; set; }
        public int tenantId { get; set; }
        public string name { get; set; }
        /// <summary>
        /// mobile_no is a long, so a leading zero is dropped and text with non-digits cannot bind
        /// to it.
        /// </summary>
        public long mobile_no { get; set; }
        public string state { get; set; }
        public string customer_type { get; set; }
        public string email { get; set; }
        public bool is_mobile_linked_aadhar { get; set; }
        public string merchantcode { get; set; }
        /// <summary>
        /// monthly_income is a decimal, which keeps money amounts exact.
        /// </summary>
        public decimal monthly_income { get; set; }
        public string income_proof { get; set; }
        /// <summary>
        /// A nested CurrentAddress, the same type the credit card lead request uses.
        /// </summary>
        public CurrentAddress current_address { get; set; }
    }
}
