/* DMT request sent to the provider by DMTRepository; answered with a DMTQueryRemitterResponse. */
using MediatR;
using PELNODEX.Contract.Responses.DMT;

namespace PELNODEX.Contract.Requests.DMT;

public class DMTQueryRemitterRequest : IRequest<DMTQueryRemitterResponse>
{
    public string mobile { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
