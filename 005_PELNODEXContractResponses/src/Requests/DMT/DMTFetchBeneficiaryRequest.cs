/* DMT request sent to the provider by DMTRepository; answered with a DMTFetchBeneficiaryResponse. */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT;

public class DMTFetchBeneficiaryRequest : IRequest<DMTFetchBeneficiaryResponse>
{
    public string mobile { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
