/*
 * Beneficiary-by-id fetch request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    /// <summary>
    /// MediatR request, answered with a DMTFetchBeneficiarybybeneidResponse.
    /// </summary>
    public class DMTFetchBeneficiarybybeneidRequest : IRequest<DMTFetchBeneficiarybybeneidResponse>
    {
        public string mobile { get; set; }
        /// <summary>
        /// Spelled beneid, without the underscore that bene_id has in other DMT requests.
        /// </summary>
        public string beneid { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
