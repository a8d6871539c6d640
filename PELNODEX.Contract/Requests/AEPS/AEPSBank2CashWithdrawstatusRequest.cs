/*
 * AEPS bank 2 withdrawal status request, sent encrypted.
 */
using MediatR;
using PELNODEX.Contract.Responses.AEPS;

namespace PELNODEX.Contract.Requests.AEPS
{
    public class AEPSBank2CashWithdrawstatusRequest : IRequest<AEPSBank2CashWithdrawstatusResponse>
    {
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
