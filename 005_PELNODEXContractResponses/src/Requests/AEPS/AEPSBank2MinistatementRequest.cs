/* AEPS bank 2 request: Data holds the PID XML; the handler encrypts the whole request into the body sent to the provider. */
using MediatR;
using PELNODEX.Contract.Responses.AEPS;

namespace PELNODEX.Contract.Requests.AEPS;

public class AEPSBank2MinistatementRequest : IRequest<AEPSBank2MinistatementResponse>
{
    public string Data { get; set; }
    public int tenantId { get; set; }
    public int userId { get; set; }
}
