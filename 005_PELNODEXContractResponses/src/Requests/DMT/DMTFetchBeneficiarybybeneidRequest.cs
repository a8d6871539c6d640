/* DMT request sent to the provider by DMTRepository; answered with a DMTFetchBeneficiarybybeneidResponse. */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT;

public class DMTFetchBeneficiarybybeneidRequest : IRequest<DMTFetchBeneficiarybybeneidResponse>
{
    public string mobile { get; set; }
    public string beneid { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
