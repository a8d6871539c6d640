/*
 * Beneficiary fetch request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    /// <summary>
    /// MediatR request, answered with a DMTFetchBeneficiaryResponse; mobile is its only lookup key.
    /// </summary>
    public class DMTFetchBeneficiaryRequest : IRequest<DMTFetchBeneficiaryResponse>
    {
        public string mobile { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
