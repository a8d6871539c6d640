/*
 * Beneficiary registration request for the provider.
 */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT
{
    /// <summary>
    /// MediatR request, answered with a DMTRegisterBeneficiaryResponse.
    /// </summary>
    public class DMTRegisterBeneficiaryRequest : IRequest<DMTRegisterBeneficiaryResponse>
    {
        public string mobile { get; set; }
        public string benename { get; set; }
        /// <summary>
        /// bankid is an int code; accno and ifsccode stay strings, so leading zeros survive.
        /// </summary>
        public int bankid { get; set; }
        public string accno { get; set; }
        public string ifsccode { get; set; }
        /// <summary>
        /// verified is an int rather than a bool, and it defaults to 0 when omitted.
        /// </summary>
        public int verified { get; set; }
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
