/*
 * Recharge callback that updates the recharge status.
 */
using PELNODEX.Contract.Responses.Common;
using MediatR;

namespace PELNODEX.Contract.Requests.CallBack
{
    public class RechargeCallbackRequest : IRequest<ApiResponse>
    {
        public string Event { get; set; }
        public RechargeParam Param { get; set; }
    }
}
