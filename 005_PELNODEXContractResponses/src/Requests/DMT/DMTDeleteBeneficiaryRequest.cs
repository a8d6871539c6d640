/* DMT request sent to the provider by DMTRepository; answered with a DMTDeleteBeneficiaryResponse. */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT;

public class DMTDeleteBeneficiaryRequest : IRequest<DMTDeleteBeneficiaryResponse>
{
    public string mobile { get; set; }
    public string bene_id { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
