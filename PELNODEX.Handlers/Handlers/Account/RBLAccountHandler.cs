/*
 * Starts an RBL savings-account lead. It generates a merchant code, opens an API log with the
 * serialized request and inserts a lead row tied to that log. It then calls the RBL UTM initiate
 * endpoint through IAccountRepository. The log is updated with the HTTP outcome and the lead with
 * the body's request id, link, message and status. The deserialized AccLeadResponse is returned,
 * and failures are logged and rethrown unchanged.
 */
using PELNODEX.Contract.Requests.Accounts;
using PELNODEX.Contract.Responses.Account;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using PELNODEX.Shared.Configurations;
using MediatR;
using Microsoft.Extensions.Logging;
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Account
{
    public class RBLAccountHandler : IRequestHandler<RBLAccountRequest, AccLeadResponse>
    {
        private readonly IAccountRepository _accountRepository;
        private readonly ITransactionRepository _txnRepository;
        private readonly ICommissionRepository _commissionRepository;
        private readonly ILogger<RBLAccountHandler> _logger;

        public RBLAccountHandler(
         IAccountRepository accountRepository,
         ITransactionRepository txnRepository,
         ICommissionRepository commissionRepository,
         ILogger<RBLAccountHandler> logger)
        {
            _accountRepository = accountRepository;
            _txnRepository = txnRepository;
            _commissionRepository = commissionRepository;
            _logger = logger;
        }

        public async Task<AccLeadResponse> Handle(RBLAccountRequest request, CancellationToken cancellationToken)
        {
           
            // These locals carry the log id and outcome between steps; status is still empty when
            // the lead row is inserted.
            int apiLogId = 0;
            int statusCode = 0;
            string status = string.Empty;
            string message = string.Empty;
            string response = string.Empty;

            try
            {
                
                // The transaction type is fixed, so this request has no type field to validate.
                var _txnType = TransactionEnums.SAVING_ACCOUNT_RBL;

                //create merchent code
                var merchantCode = TxnIdGenerator.GenerateTxnId(request.UserId, _txnType);

                var requestObject = new
                {
                    merchantCode = merchantCode,
                    Type = _txnType

                };

                // Serialize the anonymous object
                string requestBody = JsonSerializer.Serialize(requestObject);

                // The log row starts with the full serialized request, but the later update
                // receives requestBody.
                var apiRequest = JsonSerializer.Serialize(request);
                apiLogId = await _txnRepository.AddApiLogAsync(request.TenantId, _txnType.ToString(), apiRequest, "rbl/Utm/initiate", request.UserId.ToString());

               
                // The lead row is written before the external call, so it exists even when the
                // call or a later update throws.
                await _accountRepository.InsertLeadGenTxnAsync(request.UserId,request.TenantId,merchantCode,"RBL Acc", _txnType.ToString(), _txnType, status, apiLogId);

                //open account
                var accountResponse = await _accountRepository.RBLAccountOpening(request.UserId, request.TenantId, merchantCode, "rbl/Utm/initiate", cancellationToken);
                response = await accountResponse.Content.ReadAsStringAsync();
                var accResponse = JsonSerializer.Deserialize<AccLeadResponse>(response);

                statusCode = (int)accountResponse.StatusCode;
                // Status and message follow the HTTP status code alone, while the status inside
                // the body is what the lead update receives.
                status = accountResponse.IsSuccessStatusCode ? "Success" : "Failed";
                message = accountResponse.IsSuccessStatusCode ? "Request Link Recieved" : "Request Link Failed";

                await _txnRepository.UpdateApiLogStatusAsync(apiLogId, requestBody, response, message, status, statusCode,request.UserId.ToString());

                // data is read null-conditionally, so a reply without it stores a null request id
                // and link.
                await _accountRepository.UpdateLeadGenTxnAsync(request.UserId, merchantCode, accResponse.data?.request_id, accResponse.data?.link, accResponse.message, accResponse.status.ToString());

                return accResponse;
            }
            catch (Exception ex) {
                // The error is logged, then rethrown with a bare throw, which keeps the original
                // exception type and stack trace.
                _logger.LogError(ex, "Error occurred while processing RBL account opening request");
                throw;
            }
        }
    }
}
