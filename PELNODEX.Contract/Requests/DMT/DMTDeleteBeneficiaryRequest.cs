/*
 * Beneficiary deletion request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    /// <summary>
    /// MediatR request, answered with a DMTDeleteBeneficiaryResponse.
    /// </summary>
    public class DMTDeleteBeneficiaryRequest : IRequest<DMTDeleteBeneficiaryResponse>
    {
        public string mobile { get; set; }
        /// <summary>
        /// bene_id is a string id, sent together with mobile.
        /// </summary>
        public string bene_id { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
