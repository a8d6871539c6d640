/*
 * Creates a credit-card lead. It generates a merchant code and a separate reference id, opens an
 * API log row holding the serialized request, and inserts a lead transaction tied to that log id.
 * It then calls the credit-card UTM endpoint through IAccountRepository and updates both the log
 * and the lead with the outcome. The endpoint body is deserialized into AccLeadResponse and
 * returned as is, and these locals carry the log id and status from the first writes to the later
 * updates.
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
    public class CreditCardLeadHandler : IRequestHandler<CCLeadRequest, AccLeadResponse>
    {
        private readonly IAccountRepository _accountRepository;
        private readonly ITransactionRepository _txnRepository;
        private readonly ICommissionRepository _commissionRepository;
        private readonly ILogger<CreditCardLeadHandler> _logger;

        public CreditCardLeadHandler(
         IAccountRepository accountRepository,
         ITransactionRepository txnRepository,
         ICommissionRepository commissionRepository,
         ILogger<CreditCardLeadHandler> logger)
        {
            _accountRepository = accountRepository;
            _txnRepository = txnRepository;
            _commissionRepository = commissionRepository;
            _logger = logger;
        }

        public async Task<AccLeadResponse> Handle(CCLeadRequest request, CancellationToken cancellationToken)
        {
            // status is still empty when the lead row is inserted; it is set only once the HTTP
            // reply arrives.
            int apiLogId = 0;
            int statusCode = 0;
            string status = string.Empty;
            string message = string.Empty;
            string response = string.Empty;

            var _txnType = TransactionEnums.CREDIT_CARD_CREATION;

            try
            {
                //create merchent code
                var merchantCode = TxnIdGenerator.GenerateTxnId(request.UserId, _txnType);

                // requestBody is what goes into the log update, while AddApiLogAsync received the
                // serialized CCLeadRequest.
                var requestObject = new
                {
                    merchantCode = merchantCode,
                    Type = _txnType
                    
                };

                // Serialize the anonymous object
                string requestBody = JsonSerializer.Serialize(requestObject);

                // refId comes from a second GenerateTxnId call and goes only to CreditCardOpening;
                // merchantCode is the key used for the lead row and its update.
                var refId = TxnIdGenerator.GenerateTxnId(request.UserId, _txnType);


                apiLogId = await _txnRepository.AddApiLogAsync(request.TenantId,_txnType.ToString(), JsonSerializer.Serialize(request), "lead/creditcard/get_utm", request.UserId.ToString());
                   
                // The lead row is written before the external call, so it exists even when the
                // call or a later step throws and its update never runs.
                await _accountRepository.InsertLeadGenTxnAsync(request.UserId,request.TenantId,merchantCode,"CC UTM",_txnType.ToString(), _txnType, status, apiLogId);

                //open account
                var utmResponse = await _accountRepository.CreditCardOpening(request.UserId, request.TenantId, refId,merchantCode,"lead/creditcard/get_utm", cancellationToken);
                response = await utmResponse.Content.ReadAsStringAsync();
                var accResponse = JsonSerializer.Deserialize<AccLeadResponse>(response);

                // Status and message depend only on the HTTP status code; the status field inside
                // the body is what UpdateLeadGenTxnAsync receives instead.
                statusCode = (int)utmResponse.StatusCode;
                status = utmResponse.IsSuccessStatusCode ? "Success" : "Failed";
                message = utmResponse.IsSuccessStatusCode ? "Request Link Recieved" : "Request Link Failed";

                await _txnRepository.UpdateApiLogStatusAsync(apiLogId, requestBody, response, message, status, statusCode, request.UserId.ToString());

                // data is read null-conditionally, so a reply without a data object stores a null
                // request id and link.
                await _accountRepository.UpdateLeadGenTxnAsync(request.UserId, merchantCode,accResponse.data?.request_id,accResponse.data?.link,accResponse.message,accResponse.status.ToString());
    
                return accResponse;
            }
            catch (Exception ex)
            {
                // A failure after AddApiLogAsync leaves that log row without its status update;
                // the cause is kept as InnerException.
                throw new Exception("Error occurred while processing the request", ex);
            }
        } 
    }
}
