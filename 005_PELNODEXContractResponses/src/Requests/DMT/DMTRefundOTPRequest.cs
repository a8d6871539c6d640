/* DMT request sent to the provider by DMTRepository; answered with a DMTRefundOTPResponse. */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT;

public class DMTRefundOTPRequest : IRequest<DMTRefundOTPResponse>
{
    public string referenceid { get; set; }
    public string ackno { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
