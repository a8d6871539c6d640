/*
 * Starts an IndusInd account-opening lead. The request's type picks a savings or current account
 * transaction type, and that type names a generated merchant code. The handler opens an API log
 * with the serialized request and inserts a lead row tied to that log. It then calls the IndusInd
 * UTM initiate endpoint through IAccountRepository and records the HTTP outcome in the log and the
 * body's fields in the lead row. The deserialized AccLeadResponse is returned to the caller.
 */
using PELNODEX.Contract.Requests.Accounts;
using PELNODEX.Contract.Responses.Account;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared.Configurations;
using PELNODEX.Shared;
using MediatR;
using Microsoft.Extensions.Logging;
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Account
{
    public class IndusIndAccountHandler : IRequestHandler<IndusIndAccountRequest, AccLeadResponse>
    {
        private readonly IAccountRepository _accountRepository;
        private readonly ITransactionRepository _txnRepository;
        private readonly ICommissionRepository _commissionRepository;
        private readonly ILogger<IndusIndAccountHandler> _logger;

        public IndusIndAccountHandler(
         IAccountRepository accountRepository,
         ITransactionRepository txnRepository,
         ICommissionRepository commissionRepository,
         ILogger<IndusIndAccountHandler> logger)
        {
            _accountRepository = accountRepository;
            _txnRepository = txnRepository;
            _commissionRepository = commissionRepository;
            _logger = logger;
        }

        public async Task<AccLeadResponse> Handle(IndusIndAccountRequest request, CancellationToken cancellationToken)
        {
            int apiLogId = 0;
            int statusCode = 0;
            string status = string.Empty;
            string message = string.Empty;

            try
            {
                TransactionEnums _txnType;

                // "1" maps to SAVING_ACCOUNT_INDUSIND and "2" to CURRENT_ACCOUNT_INDUSIND. Any
                // other value, null included, falls to default and throws before any log or lead
                // row is written.
                switch (request.type)
                {
                    case "1":
                        _txnType = TransactionEnums.SAVING_ACCOUNT_INDUSIND;
                        break;
                    case "2":
                        _txnType = TransactionEnums.CURRENT_ACCOUNT_INDUSIND;
                        break;
                    default:
                        throw new ArgumentException("Invalid Account Type");
                }

                //create merchent code
                var merchantcode = TxnIdGenerator.GenerateTxnId(request.UserId, _txnType);

                // Unlike the RBL and credit-card handlers, this logged body carries the raw type
                // string rather than the enum.
                var requestObject = new
                {
                    merchantCode = merchantcode,
                    type = request.type
                };

                // Serialize the anonymous object
                string requestBody = JsonSerializer.Serialize(requestObject);

                var apiRequest = JsonSerializer.Serialize(request);
                apiLogId = await _txnRepository.AddApiLogAsync(request.TenantId, _txnType.ToString(), apiRequest, "indusind/utm/initiate", request.UserId.ToString());

                
                // status is still empty at this point, and the row is written before the external
                // call, so it remains even if that call fails.
                await _accountRepository.InsertLeadGenTxnAsync(request.UserId,request.TenantId,merchantcode,"IndusInd", _txnType.ToString(), _txnType, status, apiLogId);

                // Only the merchant code and the raw type string identify the request here; no
                // separate reference id is generated.
                var accountResponse = await _accountRepository.IndusIndAccountOpening(request.UserId,request.TenantId, merchantcode, request.type,"indusind/utm/initiate", cancellationToken);
                var response = await accountResponse.Content.ReadAsStringAsync();
                var accResponse = JsonSerializer.Deserialize<AccLeadResponse>(response);

                statusCode = (int)accountResponse.StatusCode;
                // Status and message depend only on the HTTP status code, not on anything in the
                // body.
                status = accountResponse.IsSuccessStatusCode ? "Success" : "Failed";
                message = accountResponse.IsSuccessStatusCode ? "Request Link Recieved" : "Request Link Failed";

                await _txnRepository.UpdateApiLogStatusAsync(apiLogId, requestBody, response, message, status, statusCode,request.UserId.ToString());

                // data is read null-conditionally, so a reply without it stores a null request id
                // and link alongside the body's message and status.
                await _accountRepository.UpdateLeadGenTxnAsync(request.UserId, merchantcode,accResponse.data?.request_id,accResponse.data?.link,accResponse.message,accResponse.status.ToString());

                return accResponse;
            }
            catch (Exception ex)
            {                
                // Every exception is rethrown under this merchant-code message with the cause as
                // InnerException: the ArgumentException for a bad type as well as HTTP, parsing or
                // update failures.
                throw new Exception("Error generating merchant code", ex);
            }  

            

        }
    }
}
