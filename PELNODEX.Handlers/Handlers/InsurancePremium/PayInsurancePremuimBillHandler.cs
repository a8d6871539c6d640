/*
 * Pays an insurance premium bill through the provider while keeping the API log, the payment
 * record and the agent and company wallets in step. Handle logs the request, inserts the payment
 * record, debits the agent and credits the company, calls the provider, then writes its answer to
 * the log and the record. A 2xx reply earns commission and keeps the money; any other reply, or an
 * exception after the wallet moves, refunds both wallets in the finally block, and exceptions are
 * rethrown.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.InsurancePremium;
using PELNODEX.Contract.Responses.InsurancePremiun;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Repository.Repositories;
using PELNODEX.Shared;
using PELNODEX.Shared.Configurations;
using MediatR;
using Microsoft.Extensions.Logging;
using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.InsurancePremium {
    public class PayInsurancePremuimBillHandler
        : IRequestHandler<PayInsuranceBillRequest, PayInsuranceBillResponse> {

        private readonly IInsurancePremiumRepository _insurancePremiumRepository;
        private readonly IMapper _mapper;
        private readonly ITransactionRepository _txnRepository;
        private readonly ICommissionRepository _commissionRepository;
        private readonly ILogger<PayInsurancePremuimBillHandler> _logger;

        public PayInsurancePremuimBillHandler(IInsurancePremiumRepository insurancePremiumRepository, IMapper mapper, ITransactionRepository txnRepository, ICommissionRepository commissionRepository, ILogger<PayInsurancePremuimBillHandler> logger) {
            _insurancePremiumRepository = insurancePremiumRepository;
            _mapper = mapper;
            _txnRepository = txnRepository;
            _commissionRepository = commissionRepository;
            _logger= logger;
        }

        public async Task<PayInsuranceBillResponse> Handle(PayInsuranceBillRequest request,CancellationToken cancellationToken) {
            // apiLogId, responseCode and insurancePayment start at 0 and empty so the catch block
            // can still write the log update when AddApiLogAsync or the provider call never
            // returned.
            int apiLogId = 0;
            int responseCode = 0;
            string insurancePayment = string.Empty;
            string status = string.Empty;
            string logMessage = string.Empty;

            var _txnType = TransactionEnums.INSURANCE_PAYMENT;
            PayInsuranceBillResponse insuranceResponseData = null;
            bool refundDue = false;
            // One generated id travels as txnid and BillerECTransactionID in the payload and keys
            // the payment record, both wallet entries, the commission and any refund.
            var txnId = TxnIdGenerator.GenerateTxnId(request.userId, _txnType);
            var requestPayload = new {
                canumber = request.canumber,
                mode = request.mode,
                amount = request.amount,
                access_ad1 = request.ad1,
                access_ad2 = request.ad2,
                access_ad3 = request.ad3,
                txnid = txnId,
                latitude = request.latitude,   
                longitude = request.longitude,
                bill_fetch = new {
                    billnumber = request.bill_fetch.billNumber,
                    billAmount = request.bill_fetch.billAmount,
                    billnetamount = request.bill_fetch.billnetamount,
                    billdate = request.bill_fetch.billdate,
                    acceptPayment = request.bill_fetch.acceptPayment,
                    acceptPartPay = request.bill_fetch.acceptPartPay,
                    cellNumber = request.bill_fetch.cellNumber,
                    dueFrom = request.bill_fetch.dueFrom,
                    dueTo = request.bill_fetch.dueTo,
                    BillerECTransactionID=txnId

                }
            };
            // The payload is only serialized for the API log; the provider call receives request
            // and txnId directly. It is built before the try, so a null bill_fetch throws here
            // with nothing logged and no money moved.
            string requestBody = JsonSerializer.Serialize(requestPayload);
            try {
                
        
                apiLogId = await _txnRepository.AddApiLogAsync(request.tenantId, _txnType.ToString(),
                 JsonSerializer.Serialize(request),
                  "bill-payment/bill/paylicbill",request.userId.ToString());
                await _insurancePremiumRepository.InsertInsurancePaymentAsync(request, _txnType, apiLogId, txnId);

                await _txnRepository.UpdateUserWalletAsync(request.userId, request.amount, "DEBIT", txnId, "InsurancePayment Initiated", "Initiated", request.userId.ToString());
                await _txnRepository.SyncCompanyWalletAsync(request.amount, "CREDIT", txnId, "InsurancePayment", request.userId.ToString());
                // refundDue turns true only after both wallet calls return, so the finally block
                // reverses the money only once the debit and the credit have both been made.
                refundDue = true;


                var insurancePaymentResponse= await _insurancePremiumRepository.PayInsurancePremiumBillAsync(request, txnId,
                    cancellationToken);
                 insurancePayment = await insurancePaymentResponse.Content.ReadAsStringAsync();
                 responseCode = (int)insurancePaymentResponse.StatusCode;
                 status = insurancePaymentResponse.IsSuccessStatusCode ? "Success" : "Failed";
                 logMessage = insurancePaymentResponse.IsSuccessStatusCode ? "InsurancePayemnt Success" : "InsurancePayemnt Failed";
                 // The body is deserialized whatever the status code; a body that is not JSON
                 // throws into the catch while refundDue is still true, so the agent is refunded.
                 insuranceResponseData = JsonSerializer.Deserialize<PayInsuranceBillResponse>(insurancePayment);

    
                await _txnRepository.UpdateApiLogStatusAsync(apiLogId,requestBody,insurancePayment,logMessage,insuranceResponseData.status.ToString(),responseCode,request.userId.ToString());

                await _insurancePremiumRepository.UpdateInsurancePaymentAsync(txnId, status, insuranceResponseData.status.ToString(),insuranceResponseData.ackno, request.amount, request.userId.ToString());
                // Only the HTTP status decides the refund, not insuranceResponseData.status: for
                // example a 500 reply leaves refundDue true, skips commission, and the finally
                // block credits request.amount back.
                refundDue = !insurancePaymentResponse.IsSuccessStatusCode;
                // Commission is computed on bill_fetch.billnetamount rather than request.amount.
                if (!refundDue)
                    await _commissionRepository.PayCommissionAsync(
                    _txnType.ToString(),
                    request.userId,
                    txnId,
                    request.bill_fetch.billnetamount,
                    request.userId.ToString()
                      );


                return insuranceResponseData;
            }
            catch (Exception ex) {
                // The payment record is marked FAILED with the exception message and amount 0, the
                // log gets the full exception text, and the exception is rethrown after finally
                // runs any refund.
                _logger.LogError(ex, "InsurancePayment failed");

                await _insurancePremiumRepository.UpdateInsurancePaymentAsync(
                    txnId, "FAILED",ex.Message,null,  0, request.userId.ToString());

                await _txnRepository.UpdateApiLogStatusAsync(apiLogId,requestBody,insurancePayment,ex.ToString(),"FAILED",responseCode,request.userId.ToString());
                throw;
            }
            finally {
                // Reverses the earlier entries in mirror order, crediting the agent and debiting
                // the company, both under the same txnId.
                if (refundDue) {
                    await _txnRepository.UpdateUserWalletAsync(request.userId, request.amount, "CREDIT", txnId, "InsurancePayment Refund", "Refunded", request.userId.ToString());
                    await _txnRepository.SyncCompanyWalletAsync(request.amount, "DEBIT", txnId, "InsurancePayment Refund", request.userId.ToString());
                }
            }
        }


    }

    }
