/*
 * Fino micro ATM three-way update request, sent encrypted.
 */
using MediatR;
using PELNODEX.Contract.Responses.FinoMATM;

namespace PELNODEX.Contract.Requests.FinoMATM
{
    public class MatmFINOThreeWayRequest : IRequest<MatmFINOThreeWayResponse>
    {
        public int tenantId { get; set; }
        public int userId { get; set; }
    }
}
