/*
 * Pays a credit card bill and keeps the wallets balanced. It opens an API log, records the payment
 * as Initiated, and debits the user's wallet while crediting the company wallet by the same
 * amount. It then calls the provider and writes the outcome to the log and the payment record. A
 * refundDue flag, checked in the finally block, reverses both wallet movements when the provider
 * reports failure or an exception follows the transfers. Failures are stamped FAILED and rethrown
 * inside a generic exception.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.CreditCard;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Repository.Repositories;
using PELNODEX.Shared;
using PELNODEX.Shared.Configurations;
using MediatR;
using Microsoft.Extensions.Logging;
using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.CCPaymentPayBill
{
    public class CCPaymentPayBillHandler : IRequestHandler<CCPaymentPayBillRequest, CCPaymentPayBillResponse>
    {
        private readonly ICreditCardRepository _icreditCardRepository;
        private readonly IMapper _mapper;
        private readonly ITransactionRepository _txnRepository;
        private readonly ILogger<CCPaymentPayBillHandler> _logger;

        public CCPaymentPayBillHandler(ICreditCardRepository icreditCardRepository, IMapper mapper, ITransactionRepository transactionRepository, ILogger<CCPaymentPayBillHandler> logger)
        {
            _icreditCardRepository = icreditCardRepository;
            _mapper = mapper;
            _txnRepository = transactionRepository;
            _logger = logger;
        }

        public async Task<CCPaymentPayBillResponse> Handle(CCPaymentPayBillRequest request, CancellationToken cancellationToken)
        {

            int apiLogId = 0;
            int responseCode = 0;
            string status = string.Empty;
            string ccPaymentStatus = string.Empty;
            // refundDue stays false until both wallet movements have completed. A failure before
            // that point causes no refund.
            bool refundDue = false;

            var serviceType = TransactionEnums.CREDIT_CARD_PAYMENT;

            string txnId = TxnIdGenerator.GenerateTxnId(request.userId, serviceType);
            // This object is what gets logged, not the request itself. The card number passes
            // through ThirdParty.MaskCardNumber. status holds the caller's value because this
            // object is serialized before the request is changed below.
            var requestBodyObj = new
            {
                request.userId,
                request.tenantId,
                request.name,
                request.mobile,
                card_number = ThirdParty.MaskCardNumber(request.card_number),
                request.amount,
                request.remarks,
                request.network,
                request.payee_name,
                request.status
            };

            string requestBody = JsonSerializer.Serialize(requestBodyObj);

            try
            {
                apiLogId = await _txnRepository.AddApiLogAsync(
                   request.tenantId,
                  serviceType.ToString(),
                   requestBody,
                    endpoint: "cc-payment/ccpayment/paybill",
                    createdBy: request.userId.ToString()
                        );

                // Setting the status before the insert makes the new payment row start as
                // Initiated.
                request.status = "Initiated";

                await _icreditCardRepository.InsertCreditCardPaymentAsync(request, TransactionEnums.CREDIT_CARD_PAYMENT, apiLogId, txnId);

                // 2️⃣ Update User Wallet (DEBIT)
                await _txnRepository.UpdateUserWalletAsync(
                   request.userId,
                    Convert.ToDecimal(request.amount),
                    "DEBIT",
                    txnId,
                    "Credit Card Payment Initiated",
                    "Initiated",
                    request.userId.ToString()
                    );

                await _txnRepository.SyncCompanyWalletAsync(
                 Convert.ToDecimal(request.amount),
                   "CREDIT",
                   txnId,
                   "CreditCardPayment",
                   request.userId.ToString()
               );
                // From this point any exception, including one from the provider call, triggers
                // the refund. Example: amount 500 is debited from the user and credited to the
                // company above. If the provider then throws, the finally block credits the user
                // 500 and debits the company 500.
                refundDue = true;

                var entity = await _icreditCardRepository.GetCCPaymentPayBillAsync(request, txnId, cancellationToken);
                CCPaymentPayBillResponse response = _mapper.Map<CCPaymentPayBillResponse>(entity);
                responseCode = response.response_code;
                // The two status values come from different fields. The boolean status sets
                // Success or Failed, while the log text depends on response_code equalling 1.
                status = response.status == true ? "Success" : "Failed";
                ccPaymentStatus = response.response_code == 1 ? "CCPayemnt Success" : "CCPayemnt Failed";

                await _txnRepository.UpdateApiLogStatusAsync(apiLogId, requestBody, JsonSerializer.Serialize(response), ccPaymentStatus, status, responseCode, request.userId.ToString());

                await _icreditCardRepository.UpdateCreditCardPaymentAsync(txnId, status, ccPaymentStatus, response.ackno, Convert.ToDecimal(request.amount), request.userId.ToString());

                // A reply with status false keeps refundDue true, so the funds are returned even
                // though nothing threw. The finally block runs after the return value is taken.
                refundDue = !response.status;
                return response!;
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "InsurancePayment failed");

                // Mark as FAILED
                await _icreditCardRepository.UpdateCreditCardPaymentAsync(
                       txnId,
                       "FAILED",
                       ex.Message,
                       null,
                       0,
                       request.userId.ToString()
                   );

                await _txnRepository.UpdateApiLogStatusAsync(apiLogId, requestBody, "", ex.ToString(), "FAILED", responseCode, request.userId.ToString());

                // The original exception is kept as InnerException, and callers see only the
                // generic message.
                throw new Exception("An error occurred while processing the payment.", ex);
            }
            finally
            {
                // Refund the User Wallet and reverse the Company Wallet credit
                if (refundDue)
                {
                    await _txnRepository.UpdateUserWalletAsync(request.userId, Convert.ToDecimal(request.amount), "CREDIT", txnId, "Credit Card Payment Refund", "Refunded", request.userId.ToString());
                    await _txnRepository.SyncCompanyWalletAsync(Convert.ToDecimal(request.amount), "DEBIT", txnId, "CreditCardPaymentRefund", request.userId.ToString());
                }
            }

        }
    }
}
