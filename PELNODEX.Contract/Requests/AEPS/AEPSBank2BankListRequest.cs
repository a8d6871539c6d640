/*
 * AEPS bank 2 bank list request for the provider.
 */
using MediatR;

namespace PELNODEX.Contract.Requests.AEPS
{
    public class AEPSBank2BankListRequest : IRequest<string>
    {
        public int userId { get; set; }
        public int tenantId { get; set; }
    }
}
