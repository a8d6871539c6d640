/*
 * Fino micro ATM withdrawal status request, sent encrypted.
 */
using MediatR;
using PELNODEX.Contract.Responses.FinoMATM;

namespace PELNODEX.Contract.Requests.FinoMATM
{
    public class MatmFINOWithdrawStatusRequest : IRequest<MatmFINOWithdrawStatusResponse>
    {
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
