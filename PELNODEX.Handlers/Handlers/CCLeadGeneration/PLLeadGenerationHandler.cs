/*
 * Creates a personal loan lead through the credit card repository using the same recorded sequence
 * as the credit card lead flow. It opens an API log row, inserts a PL lead row keyed by a new
 * refid, calls the provider, and updates the log and the lead row from the reply. Errors are
 * logged, written into the API log and rethrown.
 */
using AutoMapper;
using PELNODEX.Contract.Requests.CreditCard;
using PELNODEX.Contract.Responses.CreditCard;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using PELNODEX.Shared.Configurations;
using MediatR;
using Microsoft.Extensions.Logging;
using System;
using System.Security.AccessControl;
using System.Text.Json;
using System.Threading.Tasks;

namespace PELNODEX.Handlers.Handlers.CCLeadGeneration
{
    public class PLLeadGenerationHandler: IRequestHandler<PLLeadGenerationRequest, PLLeadGenerationResponse>
    {
        private readonly ICreditCardRepository _creditCardRepository;
        private readonly IMapper _mapper;
        private readonly ITransactionRepository _txnRepository;
        private readonly ICommissionRepository _commissionRepository;
        private readonly ILogger<PLLeadGenerationHandler> _logger;


        public PLLeadGenerationHandler(ICreditCardRepository icreditCardRepository, IMapper mapper, ITransactionRepository txnRepository,
                                     ICommissionRepository commissionRepository, ILogger<PLLeadGenerationHandler> logger)
        {
            _creditCardRepository = icreditCardRepository;
            _mapper = mapper;
            _txnRepository = txnRepository;
            _commissionRepository = commissionRepository;
            _logger = logger;
               
        }


        public async Task<PLLeadGenerationResponse> Handle(PLLeadGenerationRequest request, CancellationToken cancellationToken)
        {

            // These defaults reach the API log when the failure comes before they are set. A
            // thrown provider call leaves code 0 and an empty body.
            int apiLogId = 0;
            int responseCode = 0;
            string leadResponseBody = string.Empty;
            string status = string.Empty;
            string plLeadStatus = string.Empty;

            var serviceType = TransactionEnums.PERSONAL_LOAN_LEAD;
            PLLeadGenerationResponse? response = null;

            string refid = TxnIdGenerator.GenerateTxnId(request.userId, serviceType);
            // The address fields are read before the try. A missing current_address fails with a
            // NullReferenceException, and nothing is logged or inserted.
            var requestBodyObj = new
            {
                refid,
                request.name,
                request.mobile_no,
                request.state,
                request.customer_type,
                request.email,
                request.is_mobile_linked_aadhar,
                request.merchantcode,
                request.monthly_income,
                request.income_proof,
                current_address = new
                {
                    address = request.current_address.address,
                    pinCode = request.current_address.pinCode,
                    landMark = request.current_address.landMark
                }
            };

            string requestBody = JsonSerializer.Serialize(requestBodyObj);

            try
            {
                // The log starts with the whole serialized request, and the update further down
                // overwrites it with the refid-bearing requestBody. If this call fails, apiLogId
                // is still 0 when the catch block updates the log.
                apiLogId = await _txnRepository.AddApiLogAsync(
                   request.tenantId,
                  serviceType.ToString(),
                   JsonSerializer.Serialize(request),
                    endpoint: "lead/generation/personal_loan",
                    createdBy: request.userId.ToString()
                        );


               // The lead row is written before the provider is contacted, so each attempt leaves
               // a record under its refid. The catch block does not change that record.
               await _creditCardRepository.InsertPLLeadAsync(request, TransactionEnums.PERSONAL_LOAN_LEAD, apiLogId, refid);

                var leadResponse = await _creditCardRepository.PersonalLoanLeadGeneration(request, refid, cancellationToken);
                leadResponseBody = await leadResponse.Content.ReadAsStringAsync();   

                responseCode = (int)leadResponse.StatusCode;
                status = leadResponse.IsSuccessStatusCode ? "Success":"Failed";
                plLeadStatus = leadResponse.IsSuccessStatusCode ? "PLLeadGeneration Success" : "PLLeadGeneration Failed";

                // The reply is deserialized for both success and error status codes. A non-JSON
                // body raises a JsonException, which is handled by the catch block.
                response = JsonSerializer.Deserialize<PLLeadGenerationResponse>(leadResponseBody)!;


                await _txnRepository.UpdateApiLogStatusAsync(apiLogId, requestBody, leadResponseBody, plLeadStatus, status, responseCode, request.userId.ToString());
                // A reply without a data object stores transaction id 0.
                await _creditCardRepository.UpdatePLLeadAsync(refid, status, request.mobile_no,response.data?.transactionid ?? 0, request.merchantcode, request.userId.ToString());


                return response!;


            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "PLLeadGeneration failed");

                await _txnRepository.UpdateApiLogStatusAsync(apiLogId, requestBody, leadResponseBody, ex.ToString(), "FAILED", responseCode, request.userId.ToString());

  
                // Rethrowing with a bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
