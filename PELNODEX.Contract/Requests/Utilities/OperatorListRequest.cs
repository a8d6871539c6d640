/*
 * MediatR request for the user's operator list; OperatorHandler answers with an OperatorResponse.
 */
using PELNODEX.Contract.Responses.Recharge;
using MediatR;

namespace PELNODEX.Contract.Requests.Utilities
{
    public class OperatorListRequest:IRequest<OperatorResponse>
    {   
        public int userId { get; set; }

        public int tenantId { get; set; }
    }
}
