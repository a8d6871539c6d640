/*
 * Runs a mobile or DTH recharge through the provider while keeping the API log, the recharge
 * record, the transaction record and the agent and company wallets in step. Handle picks the
 * transaction type, logs the request, writes the recharge and transaction records, debits the
 * agent and credits the company, calls the provider, then writes its answer back to all three
 * records. A 2xx reply earns commission; any other reply, or an exception after the wallet moves,
 * refunds both wallets in the finally block, and exceptions are rethrown.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Contract.Responses.Utilities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using PELNODEX.Shared.Configurations;
using MediatR;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.Utilities
{
    public class DoRechargeHandler : IRequestHandler<DoRechargeRequest, RechargeResponse>
    {
        private readonly IRechargeRepository _rechargeRepository;
        private readonly ITransactionRepository _txnRepository;
        private readonly ICommissionRepository _commissionRepository;
        private readonly ILogger<DoRechargeHandler> _logger;

        public DoRechargeHandler(IRechargeRepository rechargeRepository,ITransactionRepository txnRepository, ICommissionRepository commissionRepository,
            ILogger<DoRechargeHandler> logger)
        {
            _rechargeRepository = rechargeRepository;
            _txnRepository = txnRepository;
            _commissionRepository = commissionRepository;
            _logger = logger;
        }

        public async Task<RechargeResponse> Handle(DoRechargeRequest request, CancellationToken cancellationToken)
        {
            // The type check runs before the try: "DTH" lowercases to "dth" and maps to
            // DTH_RECHARGE, while any other value throws ArgumentException with nothing logged and
            // no money moved.
            int apiLogId = 0;
            int responseCode = 0;
            // transactionId stays 0 for the first SaveTransactionAsync call; the id it returns is
            // passed to the second call together with the provider's refid and final status.
            int transactionId = 0;
            string recharge = string.Empty;
            string status = string.Empty;
            string rechargeStatus = string.Empty;
            RechargeResponse rechargeResponseResult = null;
            // refundDue is read in the finally block, which runs on return and on rethrow alike.
            bool refundDue = false;

            // Map string type to enum
            TransactionEnums _txnType = request.type.ToLower() switch
            {
                "mobile" => TransactionEnums.MOBILE_RECHARGE,
                "dth" => TransactionEnums.DTH_RECHARGE,
                _ => throw new ArgumentException("Invalid recharge type")
            };
            //Generate unique transaction
            string txnId = TxnIdGenerator.GenerateTxnId(request.userId, _txnType);
            //create request object
            var rechargeRequest = new
            {
                operatorid = request.operatorId,
                canumber = request.canumber,
                amount = request.amount,
                referenceid = txnId
            };
            // requestBody fixes the generated txnId as referenceid; InsertRechargeTransactionAsync
            // may return a different txnId, which then keys the wallets, commission and refund
            // while the log keeps this one.
            string requestBody = JsonSerializer.Serialize(rechargeRequest);
            HttpResponseMessage rechargeResponse;
            try
            {
                //API Log
                apiLogId = await _txnRepository.AddApiLogAsync(request.tenantId, _txnType.ToString(), JsonSerializer.Serialize(request), "recharge/recharge/dorecharge", request.userId.ToString());
                //Recharge Record
                txnId = await _rechargeRepository.InsertRechargeTransactionAsync(request,_txnType,apiLogId, txnId);
                //Transaction Record
                transactionId = await _txnRepository.SaveTransactionAsync(request.userId,request.tenantId, 0, _txnType,apiLogId,txnId,
                               request.canumber.ToString(),request.amount,status);
                //Debit agent Wallet
                await _txnRepository.UpdateUserWalletAsync(request.userId, request.amount, "DEBIT", txnId, "Recharge Initiated", "Initiated",
                                request.userId.ToString());
                //Credit Company Wallet
                await _txnRepository.SyncCompanyWalletAsync(request.amount, "CREDIT", txnId, "Recharge", request.userId.ToString());
                // Set only after both wallet calls return, so a refund is owed once the debit and
                // the credit have both been made.
                refundDue = true;
                // Call Recharge
                rechargeResponse = await _rechargeRepository.DoRecharge(request.userId, request.tenantId, request.type, request.operatorId,
                    request.canumber, request.amount, txnId, cancellationToken);
                //Update Response in Api Log
                recharge = await rechargeResponse.Content.ReadAsStringAsync();
                responseCode = (int)(rechargeResponse.StatusCode);
                status = rechargeResponse.IsSuccessStatusCode ? "Success" : "Failed";
                rechargeStatus = rechargeResponse.IsSuccessStatusCode ? "Recharge Success" : "Recharge Failed";
                // The body is deserialized whatever the status code; a non-JSON body throws into
                // the catch with refundDue still true, so the agent is refunded.
                rechargeResponseResult = JsonSerializer.Deserialize<RechargeResponse>(recharge);
                await _txnRepository.UpdateApiLogStatusAsync(apiLogId,requestBody,recharge,rechargeStatus,status,responseCode,request.userId.ToString());
                // Update Recharge Transaction
                await _rechargeRepository.UpdateRechargeTransactionAsync(txnId,status, rechargeStatus,
                    request.operatorId.ToString(), rechargeResponseResult.ackno, request.userId.ToString());
                //Transaction entities update
                await _txnRepository.SaveTransactionAsync( request.userId,request.tenantId, transactionId, _txnType, apiLogId, 
                    rechargeResponseResult.refid,request.canumber.ToString(), request.amount, status );
                //Pay Commission on success; a failed recharge is refunded below
                refundDue = !rechargeResponse.IsSuccessStatusCode;
                // Only the HTTP status decides: for example a 400 reply sets refundDue, skips
                // commission on request.amount, and the provider's answer is still returned after
                // the refund.
                if (!refundDue)
                    await _commissionRepository.PayCommissionAsync(_txnType.ToString(),request.userId,txnId,request.amount, request.userId.ToString());
                return rechargeResponseResult;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Recharge failed");
                // Operator and ackno are written as null here, and the log gets the full exception
                // text before the exception is rethrown.
                await _rechargeRepository.UpdateRechargeTransactionAsync(txnId, "FAILED", ex.Message, null , null,request.userId.ToString());
                await _txnRepository.UpdateApiLogStatusAsync(apiLogId, requestBody, recharge,ex.ToString(),"FAILED", responseCode,request.userId.ToString());
                throw;
            }
            finally
            {
                //Refund agent Wallet and reverse the Company Wallet credit
                if (refundDue)
                {
                    // Reverses the debit and credit in mirror order under the same txnId as the
                    // original entries.
                    await _txnRepository.UpdateUserWalletAsync(request.userId, request.amount, "CREDIT", txnId, "Recharge Refund", "Refunded", request.userId.ToString());
                    await _txnRepository.SyncCompanyWalletAsync(request.amount, "DEBIT", txnId, "Recharge Refund", request.userId.ToString());
                }
            }
        }
    }
}
