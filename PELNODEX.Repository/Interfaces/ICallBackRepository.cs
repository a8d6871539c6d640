/*
 * Declares recharge callback handling: logging the callback and updating the recharge status from
 * the same request.
 */
using PELNODEX.Contract.Requests.CallBack;

namespace PELNODEX.Repository.Interfaces
{
    public interface ICallBackRepository
    {
        Task LogRechargeCallback(RechargeCallbackRequest request);
        Task UpdateRechargeStatus(RechargeCallbackRequest request);
    }
}
