/*
 * Insurance premium payment status request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.InsurancePremiun;

namespace PELNODEX.Contract.Requests.InsurancePremium
{
    public class GetInsurancePremiumStatusRequest : IRequest<GetInsurancePremiumStatusResponse>
    {
        public string referenceid { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
