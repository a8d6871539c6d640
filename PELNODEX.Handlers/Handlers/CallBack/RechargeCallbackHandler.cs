/*
 * Processes a recharge callback in a fixed order: it first logs the callback as received, then
 * updates the recharge transaction's status. It answers with an ApiResponse rather than throwing.
 */
using PELNODEX.Contract.Requests.CallBack;
using PELNODEX.Contract.Responses.Common;
using PELNODEX.Repository.Interfaces;
using System;
using System.Threading.Tasks;
using MediatR;


namespace PELNODEX.Handlers.Handlers.CallBack
{
    public class RechargeCallbackHandler : IRequestHandler<RechargeCallbackRequest, ApiResponse>
    {
        private readonly ICallBackRepository _callBackRepository;

        public RechargeCallbackHandler(ICallBackRepository callBackRepository)
        {
            _callBackRepository = callBackRepository;
        }

        public async Task<ApiResponse> Handle(RechargeCallbackRequest request, CancellationToken cancellationToken)
        {
            try
            {
                // 1️⃣ First, log the callback
                await _callBackRepository.LogRechargeCallback(request);

                // 2️⃣ Then, update the main recharge transaction status
                await _callBackRepository.UpdateRechargeStatus(request);

                // 3️⃣ Return success
                return new ApiResponse
                {
                    Status = true,
                    Message = "Callback processed successfully."
                };
            }
            catch (Exception ex)
            {
                // A failure in either step becomes Status false with the exception message. If
                // logging fails, the status update is never attempted.
                return new ApiResponse
                {
                    Status = false,
                    Message = "Error processing callback: " + ex.Message
                };
            }
        }
    }
}
