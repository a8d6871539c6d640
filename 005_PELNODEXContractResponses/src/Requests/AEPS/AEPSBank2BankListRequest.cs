/* AEPS bank 2 bank list request; answered with the provider's JSON as a string. */
using MediatR;

namespace PELNODEX.Contract.Requests.AEPS;

public class AEPSBank2BankListRequest : IRequest<string>
{
    public int userId { get; set; }
    public int tenantId { get; set; }
}
