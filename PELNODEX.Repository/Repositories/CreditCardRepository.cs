/*
 * Wraps a third-party credit card bill-payment and lead-generation API, along with the database
 * records that track those calls. Each API method builds an anonymous payload from a request
 * object and sends it through ThirdParty.ThirdPartyResponse with an endpoint path and the
 * configured base link. It reads the body as a string and parses it with Newtonsoft. The payment
 * methods then write an API log, and pay-bill and claim-refund also write a transaction log; in
 * both logs the OTP is removed and the card number is replaced. The insert and update methods run
 * named stored procedures through Dapper on a fresh connection per call. Every API method
 * overwrites the instance fields _endPointName and _txnType, so those fields describe only the
 * most recent call on the object.
 */
using PELNODEX.Contract.Requests.CreditCard;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using Dapper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Data;
using System.Text.Json;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace PELNODEX.Repository.Repositories
{
    /// <summary>
    /// Holds both the outbound API calls and the stored-procedure writes, sharing one connection
    /// factory with the base class.
    /// </summary>
    public class CreditCardRepository : BaseRepository, ICreditCardRepository
    {
        /// <summary>
        /// Connection factory used for the stored-procedure calls and passed into the ThirdParty
        /// logging helpers; the same instance also goes to the base constructor.
        /// </summary>
        private readonly IDatabaseConnection _dbConnection;
        /// <summary>
        /// Stored-procedure name read from StoredProcedures:InsertAPILog; it is handed to both
        /// SaveLogAsync and SaveTransactionLogAsync.
        /// </summary>
        private readonly string _insertAPILogSP;
        /// <summary>
        /// Base address that every endpoint path in this class is appended to.
        /// </summary>
        private readonly string _apiLink;
        /// <summary>
        /// Stored-procedure name for transaction records; only the two SaveTransactionLogAsync
        /// calls use it.
        /// </summary>
        private readonly string _saveTxnSP;
        /// <summary>
        /// Set at the start of each API method and read later in the same method; a second call on
        /// the same instance replaces it.
        /// </summary>
        private string? _endPointName;
        /// <summary>
        /// Transaction category set by the pay-bill, claim-refund and lead methods; only pay-bill
        /// and claim-refund pass it on, both as the enum and as its ToString() name.
        /// </summary>
        private TransactionEnums _txnType;
        /// <summary>
        /// Used only by the stored-procedure methods, to record failures and updates that touch
        /// zero rows.
        /// </summary>
        private readonly ILogger<CreditCardRepository> _logger; // Declare the _logger field
        public  CreditCardRepository(IConfiguration configuration, IDatabaseConnection databaseConnection, ILogger<CreditCardRepository> logger) 
            :base(databaseConnection)
        { 
            _dbConnection = databaseConnection;
            // The ! operator only silences nullable warnings, so a missing configuration key
            // leaves this field null and raises no error here; the same holds for the two
            // procedure names below.
            _apiLink = configuration["ThirdPartyEndpoints:APILink"]!;
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"]!;
            _saveTxnSP = configuration["StoredProcedures:SaveTransaction"]!;
            _logger = logger;
        }
        //**********************************************************************************//

        // Getting the CCPay generate OTP value
        public async Task<CCPayGenerateOtpEntities?> GetCCPayGenerateOtpAsync(CCPayGenerateOtpRequest ccPayGenerateOtpRequest, CancellationToken cancellationToken)
        {
            // Generate-OTP takes refid from the request, whereas pay-bill takes it as a separate
            // argument.
            var payload = new
            {
                refid = ccPayGenerateOtpRequest.refid,
                name = ccPayGenerateOtpRequest.name,
                mobile = ccPayGenerateOtpRequest.mobile,
                card_number = ccPayGenerateOtpRequest.card_number,
                amount = ccPayGenerateOtpRequest.amount,
                remarks = ccPayGenerateOtpRequest.remarks,
                network = ccPayGenerateOtpRequest.network,
                payee_name = ccPayGenerateOtpRequest.payee_name,
            };
            _endPointName = "cc-payment/ccpayment/generateotp";
            // ThirdPartyResponse receives the relative endpoint and the base link separately, and
            // returns the HttpResponseMessage that is read below.
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName!, cancellationToken, _apiLink!);
            // The body is read once into a string so the same text can be both parsed and logged.
            var apiResponse = await response.Content.ReadAsStringAsync();
            // If the body is not valid JSON for this type, JsonConvert throws here and
            // SaveLogAsync is never reached; a body of literal null parses to null, which the
            // method then returns.
            var ccPayGenerateOtpEntities = JsonConvert.DeserializeObject<CCPayGenerateOtpEntities>(apiResponse);
            // `with` on an anonymous type builds a new copy; the payload already sent keeps its
            // raw card number, while the logged copy holds ThirdParty.MaskCardNumber's result
            // instead.
            var requestBody = JsonSerializer.Serialize(payload with { card_number = ThirdParty.MaskCardNumber(payload.card_number) });
            // Call the API log saving method.
            await ThirdParty.SaveLogAsync(ccPayGenerateOtpRequest.tenantId, _endPointName!, _apiLink!, requestBody, apiResponse, response, ccPayGenerateOtpRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            // The HTTP status code is not inspected here, so success has to be read from the
            // returned entity's fields.
            return ccPayGenerateOtpEntities;
        }
        //**********************************************************************************//

        // Getting the CCPay Pay Bill value
        public async Task<CCPaymentPayBillEntities?> GetCCPaymentPayBillAsync(CCPaymentPayBillRequest ccPaymentPayBillRequest, string? refId, CancellationToken cancellationToken)
        {
            // refid comes from the refId argument rather than the request, so the value sent is
            // the same one used as the transaction reference further down.
            var payload = new
            {
                refid=refId,
                name = ccPaymentPayBillRequest.name,
                mobile = ccPaymentPayBillRequest.mobile,
                card_number = ccPaymentPayBillRequest.card_number,
                amount = ccPaymentPayBillRequest.amount,
                remarks = ccPaymentPayBillRequest.remarks,
                network = ccPaymentPayBillRequest.network,
                otp= ccPaymentPayBillRequest.otp,
                payee_name = ccPaymentPayBillRequest.payee_name,
            };
            _endPointName = "cc-payment/ccpayment/paybill";
            // Plain concatenation with no separator added: a base ending in "/" yields base +
            // "cc-payment/ccpayment/paybill", while a base without the slash runs the two parts
            // together. This value is used only as the API name in the transaction log.
            var APIName = _apiLink + _endPointName;
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName!, cancellationToken, _apiLink!);
            var responseBody = await response.Content.ReadAsStringAsync();
            // A malformed body throws here, before either log is written.
            var ccPaymentPayBillEntities = JsonConvert.DeserializeObject<CCPaymentPayBillEntities>(responseBody);
            // Both replacements are applied, so the OTP and the raw card number stay out of the
            // API log and the transaction log.
            var requestBody = JsonSerializer.Serialize(payload with { card_number = ThirdParty.MaskCardNumber(payload.card_number), otp = null });

            // Call the API log saving method.
            await ThirdParty.SaveLogAsync(ccPaymentPayBillRequest.tenantId, _endPointName!, _apiLink!, requestBody, responseBody, response, ccPaymentPayBillRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            // Call the save transaction method.
            _txnType = TransactionEnums.CREDIT_CARD_PAYMENT;
            // Runs after SaveLogAsync. It passes refId as the reference, the full URL, the enum
            // name "CREDIT_CARD_PAYMENT", a literal 0, both serialized bodies and both
            // stored-procedure names.
            await ThirdParty.SaveTransactionLogAsync(ccPaymentPayBillRequest.userId, ccPaymentPayBillRequest.tenantId, _txnType, refId, _endPointName!, APIName, _txnType.ToString(), 0, requestBody, responseBody, response, cancellationToken, _dbConnection, _insertAPILogSP, _saveTxnSP);

            // An exception from either logging helper stops this line from being reached, so the
            // parsed entity never gets to the caller.
            return ccPaymentPayBillEntities;
        }
        //**********************************************************************************//

        // Getting the CCPay status enquiry value
        public async Task<CCPaymentStatusEnquiryEntities?> GetCCPaymentStatusEnquiryAsync(CCPaymentStatusEnquiryRequest ccPaymentStatusEnquiryRequest, CancellationToken cancellationToken)
        {
            // Status enquiry sends only refid.
            var payload = new
            {
                refid = ccPaymentStatusEnquiryRequest.refid,
            };
            _endPointName = "cc-payment/ccpayment/status";
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName!, cancellationToken, _apiLink!);
            var apiResponse = await response.Content.ReadAsStringAsync();
            var ccPaymentStatusEnquiryEntities = JsonConvert.DeserializeObject<CCPaymentStatusEnquiryEntities>(apiResponse);
            // Serialized as sent, because this payload holds neither a card number nor an OTP.
            var requestBody = JsonSerializer.Serialize(payload);
            // Call the API log saving method.
            await ThirdParty.SaveLogAsync(ccPaymentStatusEnquiryRequest.tenantId, _endPointName!, _apiLink!, requestBody, apiResponse, response, ccPaymentStatusEnquiryRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            // Only an API log is written for status enquiries, with no transaction log.
            return ccPaymentStatusEnquiryEntities;
        }
        //**********************************************************************************//

        // Getting the CCPay Refund OTP value
        public async Task<CCPaymentRefundOtpEntities?> GetCCPaymentRefundOtpAsync(CCPaymentRefundOtpRequest ccPaymentRefundOtpRequest, CancellationToken cancellationToken)
        {
            // Sends ackno and refid to the cc-payment/ccpayment/resendotp endpoint.
            var payload = new
            {
                ackno = ccPaymentRefundOtpRequest.ackno,
                refid = ccPaymentRefundOtpRequest.refid,
            };
            _endPointName = "cc-payment/ccpayment/resendotp";
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName!, cancellationToken, _apiLink!);
            var apiResponse = await response.Content.ReadAsStringAsync();
            var ccPaymentRefundOtpEntities = JsonConvert.DeserializeObject<CCPaymentRefundOtpEntities>(apiResponse);
            // Logged unaltered, because there is no card number or OTP in this payload.
            var requestBody = JsonSerializer.Serialize(payload);
            // Call the API log saving method.
            await ThirdParty.SaveLogAsync(ccPaymentRefundOtpRequest.tenantId, _endPointName!, _apiLink!, requestBody, apiResponse, response, ccPaymentRefundOtpRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            // As with status enquiry, only the API log is written.
            return ccPaymentRefundOtpEntities;
        }
        //**********************************************************************************//

        // Getting the CC Payment Claim Refund by passing the parameters values
        public async Task<CCPaymentClaimRefundEntities?> GetCCPaymentClaimRefundAsync(CCPaymentClaimRefundRequest ccPaymentClaimRefundRequest, CancellationToken cancellationToken)
        {
            // This payload carries the OTP, which is nulled in the logged copy below.
            var payload = new
            {
                ackno = ccPaymentClaimRefundRequest.ackno,
                refid = ccPaymentClaimRefundRequest.refid,
                otp = ccPaymentClaimRefundRequest.otp,
            };
            _endPointName = "cc-payment/ccpayment/claimrefund";
            // Create the final URL by appending the _endPointName to _apiLink
            var APIName = _apiLink + _endPointName;
            // Set before the API call, unlike pay-bill, which sets it afterwards; the value is
            // still CREDIT_CARD_PAYMENT, so refund claims are logged under the same category as
            // payments.
            _txnType = TransactionEnums.CREDIT_CARD_PAYMENT;
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName!, cancellationToken, _apiLink!);
            var responseBody = await response.Content.ReadAsStringAsync();
            // Parsing happens before logging, so an unparseable body leaves no API or transaction
            // record.
            var ccPaymentClaimRefundEntities = JsonConvert.DeserializeObject<CCPaymentClaimRefundEntities>(responseBody);
            // Only otp is cleared, because this payload has no card number to replace.
            var requestBody = JsonSerializer.Serialize(payload with { otp = null });
            // Call the API log saving method.
            await ThirdParty.SaveLogAsync(ccPaymentClaimRefundRequest.tenantId, _endPointName!, _apiLink!, requestBody, responseBody, response, ccPaymentClaimRefundRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            // Call the save transaction method.
            await ThirdParty.SaveTransactionLogAsync(ccPaymentClaimRefundRequest.userId, ccPaymentClaimRefundRequest.tenantId, _txnType, ccPaymentClaimRefundRequest.refid.ToString(), _endPointName!, APIName, _txnType.ToString(), 0, requestBody, responseBody, response, cancellationToken, _dbConnection, _insertAPILogSP, _saveTxnSP); ;
            // Both logs have run by this point; the transaction reference came from the request's
            // refid via ToString(), not from a separate argument as in pay-bill.
            return ccPaymentClaimRefundEntities;
        }
        //**********************************************************************************//

        // Getting the Credit Card's response value
        public async Task<HttpResponseMessage> CreditCardLeadGeneration(CCLeadGenerationRequest ccLeadGenerationRequest, string refid, CancellationToken cancellationToken)
        {
            // current_address is nested as its own object, and its members are read directly, so a
            // null current_address throws NullReferenceException before anything is sent.
            var payload = new
            {
                refid = refid,
                name = ccLeadGenerationRequest.name,
                mobile_no = ccLeadGenerationRequest.mobile_no,
                state = ccLeadGenerationRequest.state,
                customer_type = ccLeadGenerationRequest.customer_type,
                email = ccLeadGenerationRequest.email,
                is_mobile_linked_aadhar = ccLeadGenerationRequest.is_mobile_linked_aadhar,
                merchantcode = ccLeadGenerationRequest.merchantcode,
                monthly_income = ccLeadGenerationRequest.monthly_income,
                income_proof = ccLeadGenerationRequest.income_proof,
                current_address = new
                {
                    address = ccLeadGenerationRequest.current_address.address,
                    pinCode = ccLeadGenerationRequest.current_address.pinCode,
                    landMark = ccLeadGenerationRequest.current_address.landMark
                }
            };
            _endPointName = "lead/generation/credit_card";
            // Assigned, but no logging helper runs in this method, so the value only stays on the
            // instance.
            _txnType = TransactionEnums.CREDIT_CARD_LEAD;
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName!, cancellationToken, _apiLink!);
            var apiResponse = await response.Content.ReadAsStringAsync();
            // The parsed entity is not returned, yet a malformed body still throws here, so the
            // caller gets an exception instead of the response.
            var tokenRequestEntities = JsonConvert.DeserializeObject<CCLeadGenerationEntities>(apiResponse);
            // Returns the HttpResponseMessage itself, leaving status and body handling to the
            // caller; no API or transaction log is written here.
            return response;
        }
        //**********************************************************************************//

        // Getting the Personal Loan lead response value
        public async Task<HttpResponseMessage> PersonalLoanLeadGeneration(PLLeadGenerationRequest plLeadGenerationRequest, string refid, CancellationToken cancellationToken)
        {
            // Same shape as the credit card lead payload, with the same rule that current_address
            // must not be null.
            var payload = new
            {
                refid = refid,
                name = plLeadGenerationRequest.name,
                mobile_no = plLeadGenerationRequest.mobile_no,
                state = plLeadGenerationRequest.state,
                customer_type = plLeadGenerationRequest.customer_type,
                email = plLeadGenerationRequest.email,
                is_mobile_linked_aadhar = plLeadGenerationRequest.is_mobile_linked_aadhar,
                merchantcode = plLeadGenerationRequest.merchantcode,
                monthly_income = plLeadGenerationRequest.monthly_income,
                income_proof = plLeadGenerationRequest.income_proof,
                current_address = new
                {
                    address = plLeadGenerationRequest.current_address.address,
                    pinCode = plLeadGenerationRequest.current_address.pinCode,
                    landMark = plLeadGenerationRequest.current_address.landMark
                }
            };
            _endPointName = "lead/generation/personal_loan";
            // As in the credit card lead method, this category is set but not passed to any log.
            _txnType = TransactionEnums.PERSONAL_LOAN_LEAD;
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName!, cancellationToken, _apiLink!);
            var apiResponse = await response.Content.ReadAsStringAsync();
            // A body that is not valid JSON for this type throws here, even though the parsed
            // value is not returned.
            var tokenRequestEntities = JsonConvert.DeserializeObject<PLLeadGenerationEntities>(apiResponse);
            // The raw response goes back to the caller without any log being written.
            return response;
        }
        //**********************************************************************************//

        #region Insert Record

        /// <summary>
        /// The InsertCreditCardPaymentAsync
        /// </summary>
        /// <param name="request"></param>
        /// <param name="transaction"></param>
        /// <param name="apiLogId"></param>
        /// <param name="txnId"></param>
        /// <returns></returns>
        public async Task<string> InsertCreditCardPaymentAsync(
               CCPaymentPayBillRequest request,
               TransactionEnums transaction,
               int apiLogId,string? txnId)
        {
            // Any failure while building parameters, opening the connection or running the
            // procedure is logged with txnId and rethrown as ApplicationException, with the
            // original kept as the inner exception.
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@ReferenceId", txnId);
                parameters.Add("@APILogID", apiLogId);
                parameters.Add("@UserID", request.userId);
                parameters.Add("@TenantID", request.tenantId);
                parameters.Add("@CardNumber", request.card_number);
                parameters.Add("@Amount", request.amount);
                parameters.Add("@Mobile", request.mobile);
                parameters.Add("@PayeeName", request.payee_name);
                parameters.Add("@Network", request.network);
                parameters.Add("@Status", request.status);
                // CreatedBy holds the user id as text, so it carries the same value as @UserID.
                parameters.Add("@CreatedBy", request.userId.ToString());

                // Each call opens its own connection, and the using block disposes it even when
                // the procedure throws.
                using (IDbConnection connection = _dbConnection.CreateConnection())
                {
                    // The affected-row count is discarded, so success here means only that no
                    // exception was thrown.
                    await connection.ExecuteAsync("Dev.sp_Insert_CCPayment_Transaction", parameters, commandType: CommandType.StoredProcedure);
                }

                // Hands back the txnId it was given; a null passes straight through, since ! only
                // silences the compiler.
                return txnId!;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while inserting credit card transaction for TxnID: {TxnId}", txnId);
                // Callers see ApplicationException for every failure type, including database and
                // connection errors.
                throw new ApplicationException("Failed to insert credit card transaction", ex);
            }
        }

        /// <summary>
        /// The InsertCCLeadAsync
        /// </summary>
        /// <param name="request"></param>
        /// <param name="transaction"></param>
        /// <param name="apiLogId"></param>
        /// <param name="refId"></param>
        /// <returns></returns>
        public async Task<string> InsertCCLeadAsync(
        CCLeadGenerationRequest request,
        TransactionEnums transaction,
        int apiLogId, string refId)
        {
            // Same pattern as the payment insert: one stored-procedure call, the reference echoed
            // back, and any failure logged and wrapped in ApplicationException.
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@TenantID", request.tenantId);
                parameters.Add("@UserID", request.userId);
                // refId is sent twice, as @Refid here and as @ReferenceId below, so both procedure
                // parameters receive the same value.
                parameters.Add("@Refid", refId);
                parameters.Add("@Name", request.name);
                parameters.Add("@Mobile_no", request.mobile_no);
                parameters.Add("@Customer_type", request.customer_type);
                parameters.Add("@Merchantcode", request.merchantcode);
                parameters.Add("@ReferenceId", refId);
                parameters.Add("@APILogID", apiLogId);
                // CreatedBy is the user id rendered as a string.
                parameters.Add("@CreatedBy", request.userId.ToString());

                using (IDbConnection connection = _dbConnection.CreateConnection())
                {
                    // The returned row count is ignored; only an exception marks failure.
                    await connection.ExecuteAsync("Dev.sp_Insert_CCLead_Transaction", parameters, commandType: CommandType.StoredProcedure);
                }
                // Returns the refId argument unchanged, whatever the procedure did.
                return refId;
            }
            catch (Exception ex)
            {
                // The structured-log placeholder is named ReferenceId, but it holds the same refId
                // value.
                _logger.LogError(ex, "Error while inserting CCLeadGeneration transaction for TxnID: {ReferenceId}", refId);
                throw new ApplicationException("Failed to insert CCLeadGeneration transaction", ex);
            }
        }

        /// <summary>
        /// The UpdateCCLeadAsync.
        /// </summary>
        /// <param name="refid">The refid<see cref="string"/>.</param>
        /// <param name="status">The status<see cref="string"/>.</param>
        /// <param name="mobile_no">The mobile_no<see cref="long"/>.</param>
        /// <param name="transactionid">The transactionid<see cref="int"/>.</param>
        /// <param name="merchantcode">The merchantcode<see cref="string"/>.</param>
        /// <param name="modifiedBy">The modifiedBy<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{bool}"/>.</returns>
        public async Task<bool> UpdateCCLeadAsync(string refid, string status, long mobile_no, int transactionid, string merchantcode, string modifiedBy)
        {        
            // Returns true only when the procedure reports at least one affected row. Zero or a
            // negative count gives a warning and false, and any exception is logged and rethrown
            // as ApplicationException.
            try
            {
                DynamicParameters param = new();
                // A null refid is sent as an empty string rather than as a database null.
                param.Add("@ReferenceId", refid ?? string.Empty);
                param.Add("@Mobile_no", mobile_no);                
                param.Add("@transactionid", transactionid);
                // A null status is sent as "Unknown", while merchantcode and modifiedBy have no
                // fallback and go through as given.
                param.Add("@Status", status ?? "Unknown");
                param.Add("@Merchantcode", merchantcode);
                param.Add("@ModifiedBy", modifiedBy);

                using (IDbConnection connection = _dbConnection.CreateConnection())
                {
                    var result = await connection.ExecuteAsync("Dev.[sp_Update_CCLead_Transaction]", param, commandType: CommandType.StoredProcedure);
                    // ExecuteAsync returns the count reported by the provider; for example, 1
                    // returns true, while 0 or -1 both take the else branch.
                    if (result > 0)
                    {
                        return true;
                    }
                    else
                    {
                        // The update is treated as a soft miss, so this logs a warning instead of
                        // throwing.
                        _logger.LogWarning("No records were updated for TxnID: {TxnId}", refid);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while updating CCLeadGeneration transaction for TxnID: {refid}", refid);
                // Wrapping makes a database failure distinguishable from a false result, which
                // means only that no row matched.
                throw new ApplicationException("Failed to update CCLeadGeneration transaction", ex);
            }
           
        }

        /// <summary>
        /// The InsertPLLeadAsync
        /// </summary>
        /// <param name="request"></param>
        /// <param name="transaction"></param>
        /// <param name="apiLogId"></param>
        /// <param name="refid"></param>
        /// <returns></returns>
        public async Task<string> InsertPLLeadAsync(
        PLLeadGenerationRequest request,
        TransactionEnums transaction,
        int apiLogId, string refid)
        {
            // Mirrors InsertCCLeadAsync but writes through the personal-loan procedure.
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@TenantID", request.tenantId);
                parameters.Add("@UserID", request.userId);
                // refid fills both @Refid and @ReferenceId, as in the credit card lead insert.
                parameters.Add("@Refid", refid);
                parameters.Add("@Name", request.name);
                parameters.Add("@Mobile_no", request.mobile_no);
                parameters.Add("@Customer_type", request.customer_type);
                parameters.Add("@Merchantcode", request.merchantcode);
                parameters.Add("@ReferenceId", refid);
                parameters.Add("@APILogID", apiLogId);
                // CreatedBy is the user id as text.
                parameters.Add("@CreatedBy", request.userId.ToString());

                using (IDbConnection connection = _dbConnection.CreateConnection())
                {
                    // The row count is ignored, so only an exception signals failure.
                    await connection.ExecuteAsync("Dev.sp_Insert_PLLead_Transaction", parameters, commandType: CommandType.StoredProcedure);
                }
                // Echoes the refid argument back to the caller.
                return refid;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while inserting PLLeadGeneration transaction for TxnID: {TxnId}", refid);
                throw new ApplicationException("Failed to insert PLLeadGeneration transaction", ex);
            }
        }

        /// <summary>
        /// The UpdatePLLeadAsync.
        /// </summary>
        /// <param name="txnId">The txnId<see cref="string"/>.</param>
        /// <param name="status">The status<see cref="string"/>.</param>
        /// <param name="mobile_no">The mobile_no<see cref="long"/>.</param>
        /// <param name="transactionid">The transactionid<see cref="int"/>.</param>
        /// <param name="merchantcode">The merchantcode<see cref="string"/>.</param>
        /// <param name="modifiedBy">The modifiedBy<see cref="string"/>.</param>
        /// <returns>The <see cref="Task{bool}"/>.</returns>
        public async Task<bool> UpdatePLLeadAsync(string txnId, string status, long mobile_no, int transactionid, string merchantcode, string modifiedBy)
        {       
            // Same logic as UpdateCCLeadAsync, with the reference named txnId and the
            // personal-loan update procedure.
            try
            {
                var param = new DynamicParameters();
                // A null txnId is sent as an empty string, and a null status below becomes
                // "Unknown".
                param.Add("@ReferenceId", txnId ?? string.Empty);
                param.Add("@Mobile_no", mobile_no);
                param.Add("@transactionid", transactionid);
                param.Add("@Status", status ?? "Unknown");
                param.Add("@Merchantcode", merchantcode);
                param.Add("@ModifiedBy", modifiedBy);

                using (IDbConnection connection = _dbConnection.CreateConnection())
                {
                    var result = await connection.ExecuteAsync("Dev.[sp_Update_PLLead_Transaction]", param, commandType: CommandType.StoredProcedure);
                    // A positive row count returns true; zero or negative returns false after a
                    // warning.
                    if (result > 0)
                    {
                        return true;
                    }
                    else
                    {
                        _logger.LogWarning("No records were updated for TxnID: {TxnId}", txnId);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while updating PLLeadGeneration transaction for TxnID: {TxnId}", txnId);
                // Exceptions reach the caller only as ApplicationException, carrying the original
                // inner exception.
                throw new ApplicationException("Failed to update PLLeadGeneration transaction", ex);
            }
        }

        /// <summary>
        /// The UpdateCreditCardPaymentAsync
        /// </summary>
        /// <param name="txnId"></param>
        /// <param name="status"></param>
        /// <param name="message"></param>
        /// <param name="ackNo"></param>
        /// <param name="amount"></param>
        /// <param name="modifiedBy"></param>
        /// <returns></returns>
        public async Task<bool> UpdateCreditCardPaymentAsync(string txnId, string status, string message, string ackNo, decimal amount, string modifiedBy)
        {
            // Records the payment outcome against a reference id and reports whether any row
            // changed.
            try
            {
                var param = new DynamicParameters();
                param.Add("@ReferenceId", txnId ?? string.Empty);
                // A null ackNo or message is sent as an empty string, and a null status as
                // "Unknown"; for example, (null, null, null) becomes ("", "Unknown", "").
                param.Add("@Ackno", ackNo ?? string.Empty);
                param.Add("@Status", status ?? "Unknown");
                param.Add("@Message", message ?? string.Empty);
                // amount is a non-nullable decimal, so it always carries a value, even 0.
                param.Add("@Amount", amount);
                param.Add("@ModifiedBy", modifiedBy);

                using (IDbConnection connection = _dbConnection.CreateConnection())
                {
                    // Runs on a new connection that the using block disposes.
                    var result = await connection.ExecuteAsync("Dev.sp_Update_CreditCard_Transaction", param, commandType: CommandType.StoredProcedure);

                    // Only a positive affected-row count counts as success.
                    if (result > 0)
                    {
                        return true;
                    }
                    else
                    {
                        // A missing or unmatched reference ends here with false instead of an
                        // exception.
                        _logger.LogWarning("No records were updated for TxnID: {TxnId}", txnId);
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while updating credit card transaction for TxnID: {TxnId}", txnId);
                // Logging happens before the rethrow, so the error is recorded even if the caller
                // swallows the ApplicationException.
                throw new ApplicationException("Failed to update credit card transaction", ex);
            }
          
        }
        #endregion
    }
}
