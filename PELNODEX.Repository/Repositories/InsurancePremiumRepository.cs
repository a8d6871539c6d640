/*
 * Wraps the insurance premium bill calls to the third-party bill-payment API (fetch, pay, status)
 * and stores the matching transaction rows through stored procedures. Each API method builds an
 * anonymous payload and sets the shared endpoint field. It sends the payload through
 * ThirdParty.ThirdPartyResponse against the configured base link and reads the body as text. For
 * fetch and status, it also hands the request and response text to ThirdParty.SaveLogAsync with
 * the configured log procedure. The insert and update methods write the local record keyed by the
 * reference id, logging and wrapping any database error.
 */
using PELNODEX.Contract.Requests.InsurancePremium;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using Dapper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace PELNODEX.Repository.Repositories
{
    public class InsurancePremiumRepository : BaseRepository, IInsurancePremiumRepository
    {
        private readonly IDatabaseConnection _dbConnection;
        private readonly ILogger<InsurancePremiumRepository> _logger;
        /// <summary>
        /// Stored procedure name passed to ThirdParty.SaveLogAsync for every logged exchange, read
        /// once from the StoredProcedures:InsertAPILog key.
        /// </summary>
        private  readonly string _insertAPILogSP;
        private  readonly string _apiLink;
        /// <summary>
        /// Not readonly: each API method overwrites it with its own relative path just before the
        /// call, and that same value then goes to both the request and the log entry.
        /// </summary>
        private string _endPointName;
        public InsurancePremiumRepository(IConfiguration configuration, IDatabaseConnection databaseConnection, ILogger<InsurancePremiumRepository> logger) : base(databaseConnection)
        {
            _dbConnection = databaseConnection;            
            // The null-forgiving operator only silences the compiler warning; if the key is absent
            // the field is still null at runtime.
            _apiLink = configuration["ThirdPartyEndpoints:APILink"]!;
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"]!;
            _logger = logger;
        }

        /// <summary>
        /// Sends the account number, the two extra fields and the mode to the fetch endpoint,
        /// parses the reply text into InsuranceBillDetailsEntities with Newtonsoft, logs the
        /// exchange, and returns the parsed object.
        /// </summary>
        public async Task<InsuranceBillDetailsEntities> GetInsurancePremiumBillDetailsAsync(GetInsuranceBillDetailsRequest insuranceBillDetailsRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                canumber = insuranceBillDetailsRequest.canumber,
                ad1 = insuranceBillDetailsRequest.ad1,
                ad2 = insuranceBillDetailsRequest.ad2,
                mode = insuranceBillDetailsRequest.mode
            };
            _endPointName = "bill-payment/bill/fetchlicbill";
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            var getInsuranceBillResponse= JsonConvert.DeserializeObject<InsuranceBillDetailsEntities>(responseBody);
            // The logged request text is a separate System.Text.Json serialization of the same
            // anonymous payload, made after the call, so property names appear exactly as declared
            // above.
            var requestBody = JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(insuranceBillDetailsRequest.tenantId, _endPointName, _apiLink, requestBody,responseBody, response, insuranceBillDetailsRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return getInsuranceBillResponse;
        }
        /// <summary>
        /// Builds the payment payload, echoing the fetched bill details back under bill_fetch,
        /// posts it to the pay endpoint and hands the HttpResponseMessage itself to the caller to
        /// inspect.
        /// </summary>
        public async Task<HttpResponseMessage> PayInsurancePremiumBillAsync(PayInsuranceBillRequest payInsuranceBillEntities, string referenceid, CancellationToken cancellationToken)
        {
            // bill_fetch is dereferenced without a null check, so a request whose bill_fetch is
            // null throws NullReferenceException while this object is built, before any call goes
            // out.
            var payload = new
            {
                canumber = payInsuranceBillEntities.canumber, //Required
                mode = payInsuranceBillEntities.mode,//Required
                amount = payInsuranceBillEntities.amount,//Required
                ad1 = payInsuranceBillEntities.ad1, //optional
                ad2 = payInsuranceBillEntities.ad2, //optional
                ad3 = payInsuranceBillEntities.ad3, //optional
                referenceid = referenceid,  //Required Agent side transaction reference ID must be unique. Alphanumeric with hypen/underscore allowed. Max up to 50 chars.
                latitude = payInsuranceBillEntities.latitude, //Optional - agent device location
                longitude = payInsuranceBillEntities.longitude, //optional - agent device location
                bill_fetch = new
                {
                    billNumber= payInsuranceBillEntities.bill_fetch.billNumber,
                    billAmount= payInsuranceBillEntities.bill_fetch.billAmount,
                    billnetamount = payInsuranceBillEntities.bill_fetch.billnetamount,
                    billdate = payInsuranceBillEntities.bill_fetch.billdate,

                    acceptPayment = payInsuranceBillEntities.bill_fetch.acceptPayment,
                    acceptPartPay = payInsuranceBillEntities.bill_fetch.acceptPartPay,
                    cellNumber = payInsuranceBillEntities.bill_fetch.cellNumber,
                    dueFrom = payInsuranceBillEntities.bill_fetch.dueFrom,
                    dueTo = payInsuranceBillEntities.bill_fetch.dueTo

                }

            };
            _endPointName = "bill-payment/bill/paylicbill";
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            var payInsuranceBillResponse = JsonConvert.DeserializeObject<PayInsuranceBillEntities>(responseBody);
            return response;
        }
        /// <summary>
        /// Queries the status endpoint with only the reference id used at payment time, logs the
        /// exchange the same way as the fetch call, and returns the Newtonsoft-parsed status
        /// entity.
        /// </summary>
        public async Task<InsurancePremiumStatusEntities> InsurancePremiumStatusAsync(GetInsurancePremiumStatusRequest insurancePremiumStatusRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                referenceid = insurancePremiumStatusRequest.referenceid,
            };
            _endPointName = "bill-payment/bill/licstatus";
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            var insurancePremiumStatusEntities = JsonConvert.DeserializeObject<InsurancePremiumStatusEntities>(responseBody);
            var requestBody = JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(insurancePremiumStatusRequest.tenantId, _endPointName, _apiLink, requestBody, responseBody, response, insurancePremiumStatusRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return insurancePremiumStatusEntities;
        }

        public async Task<string> InsertInsurancePaymentAsync(PayInsuranceBillRequest request, TransactionEnums transaction, int apiLogId, string txnId)
        {
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@TenantID", request.tenantId);
                parameters.Add("@UserID", request.userId);
                // When bill_fetch is null every bill field falls back: net amount to 0, bill
                // number, bill amount and due dates to empty strings, while @BillDate is sent as
                // null.
                parameters.Add("@NetAmount", request.bill_fetch?.billnetamount ?? 0);
                parameters.Add("@BillDate", request.bill_fetch?.billdate);
                parameters.Add("@Billnumber", request.bill_fetch?.billNumber ?? string.Empty);
                parameters.Add("@BillAmount", request.bill_fetch?.billAmount ?? string.Empty);
                parameters.Add("@PaidAmount", request.amount);
                parameters.Add("@CaNumber", request.canumber);
                parameters.Add("@ReferenceId", txnId);
                parameters.Add("@APILogID", apiLogId);
                // CreatedBy is sent as the user id in text form; for example, userId 42 becomes
                // "42".
                parameters.Add("@CreatedBy", request.userId.ToString());
                parameters.Add("@DueFrom", request.bill_fetch?.dueFrom ?? string.Empty);
                parameters.Add("@DueTo", request.bill_fetch?.dueTo ?? string.Empty);
                parameters.Add("@Ad1_Email", request.ad1 ?? string.Empty);
                parameters.Add("@Ad2_DOB", request.ad2 ?? string.Empty);
                parameters.Add("@Ad3_PolicyNumber", request.ad3 ?? string.Empty);
                parameters.Add("@Mode", request.mode ?? string.Empty);

                // A new connection is created per call and disposed when the method leaves,
                // whether it returns or throws.
                using var connection = _dbConnection.CreateConnection();
                await connection.ExecuteAsync("Dev.sp_Insert_Insurance_Transaction", parameters,
                    commandType: CommandType.StoredProcedure);

               return txnId;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while inserting insurance transaction for TxnID: {TxnId}", txnId);
                // Every failure, including connection errors, is logged with the txnId and
                // rethrown as ApplicationException with the original as inner exception, so
                // callers see one exception type.
                throw new ApplicationException("Failed to insert insurance transaction", ex);
            }
        }

        /// <summary>
        /// Updates the payment row matched by txnId with the provider's status, message,
        /// acknowledgement number, paid amount and modifier, returning true only when the procedure
        /// reports at least one affected row.
        /// </summary>
        public async Task<bool> UpdateInsurancePaymentAsync(string txnId, string status, string message, string ackNo, decimal amount,string modifiedBy)
        {
            try
            {
                var parameters = new DynamicParameters();
                parameters.Add("@ReferenceId", txnId ?? string.Empty);
                parameters.Add("@Ackno", ackNo ?? string.Empty);
                // Null text inputs become empty strings, except status, which becomes "Unknown";
                // modifiedBy is passed through as is.
                parameters.Add("@Status", status ?? "Unknown");
                parameters.Add("@Message", message ?? string.Empty);
                parameters.Add("@PaidAmount", amount);
                parameters.Add("@ModifiedBy", modifiedBy);

                using var connection = _dbConnection.CreateConnection();
            var rowsAffected = await connection.ExecuteAsync(
                "Dev.sp_Update_Insurance_Transaction",
                parameters,
                commandType: CommandType.StoredProcedure);

            // The count is whatever the procedure reports to Dapper; zero or below is returned as
            // false after a warning rather than raised as an error.
            if (rowsAffected > 0)
            {
                return true;
            }

            _logger.LogWarning("No records were updated for TxnID: {TxnId}", txnId);
            return false;
        }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while updating insurance transaction for TxnID: {TxnId}", txnId);
                throw new ApplicationException("Failed to update insurance transaction", ex);
            }
        }
    }
}
