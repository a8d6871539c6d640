/*
 * Credit card bill payment OTP request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.CreditCard;

namespace PELNODEX.Contract.Requests.CreditCard
{
    /// <summary>
    /// MediatR request, answered with a CCPayGenerateOtpResponse.
    /// </summary>
    public class CCPayGenerateOtpRequest : IRequest<CCPayGenerateOtpResponse>
    {
        public int userId { get; set; }
        public int tenantId { get; set; }
        /// <summary>
        /// refid is a string here, unlike the long refid of bus booking.
        /// </summary>
        public string refid { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        /// <summary>
        /// card_number is a string, so leading zeros and long digit runs are kept as typed.
        /// </summary>
        public string card_number { get; set; }
        /// <summary>
        /// amount is a decimal, which keeps money values exact.
        /// </summary>
        public decimal amount { get; set; }
        public string remarks { get; set; }
        /// <summary>
        /// network and payee_name are free text with no checks here.
        /// </summary>
        public string network { get; set; }
        public string payee_name { get; set; }
    }
}
