/*
 * Triggers a company wallet sync for the requesting user and tenant and returns a fixed success
 * response.
 */
using PELNODEX.Contract.Requests.Common;
using PELNODEX.Contract.Responses.Common;
using PELNODEX.Repository.Interfaces;
using MediatR;
using System;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Common
{
    public class WalletSyncRequestHandler : IRequestHandler<APIRequest, ApiResponse>
    {

        private readonly ITransactionRepository _walletService;
        public WalletSyncRequestHandler(ITransactionRepository walletService)
        {
            _walletService = walletService;
        }

        public async Task<ApiResponse> Handle(APIRequest request, CancellationToken cancellationToken)
        {
            await _walletService.SyncCompanyWalletAsync(request.UserId,request.TenantId, cancellationToken);

            // This success message is returned whenever the sync call completes. An exception from
            // the sync is not caught, so the caller gets the exception rather than a Status false
            // reply.
            return new ApiResponse
            {
                Status = true,
                Message = "Company wallet sync completed successfully."
            };
        }


    }
}
