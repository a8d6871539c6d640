/*
 * Sends account-opening and credit-card lead requests to the third-party API and records lead
 * transactions in the database through stored procedures. The three HTTP methods post a small
 * anonymous payload to a caller-supplied endpoint path under the configured API link. They hand
 * back the raw HttpResponseMessage, leaving status checks and body parsing to the caller, and none
 * of them logs the exchange. InsertLeadGenTxnAsync and UpdateLeadGenTxnAsync open a connection per
 * call and run their stored procedure with Dapper; on any error they log it and rethrow it wrapped
 * in ApplicationException.
 */
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using Dapper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System.Data;
using System.Net.Http;
using System.Text.Json;

namespace PELNODEX.Repository.Repositories
{
    public class AccountRepository : BaseRepository, IAccountRepository
    {
        private readonly IDatabaseConnection _dbConnection;
        /// <summary>
        /// Used only by the two stored-procedure methods to record failures before rethrowing.
        /// </summary>
        private readonly ILogger<AccountRepository> _logger;
        private readonly string _apiLink;

        public AccountRepository(IConfiguration configuration, IDatabaseConnection databaseConnection, ILogger<AccountRepository> logger)
           : base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            _apiLink = configuration["ThirdPartyEndpoints:APILink"];
            _logger = logger;
        }

       
        /// <summary>
        /// endPointName is supplied by the caller, so the same method can target different paths;
        /// merchantcode and type become the payload's JSON keys.
        /// </summary>
        public async Task<HttpResponseMessage> IndusIndAccountOpening(int userid, int tenantId, string merchantcode, string type, string endPointName, CancellationToken cancellationToken)
        {
            var payload = new
            {
                merchantcode = merchantcode,
                type = type,

            };

            var response = await ThirdParty.ThirdPartyResponse(payload, endPointName, cancellationToken, _apiLink);
           var responseBody = await response.Content.ReadAsStringAsync();

            var apiResponse = JsonSerializer.Deserialize<HttpResponseMessage>(responseBody);

            return response;
        }
        public async Task<HttpResponseMessage> RBLAccountOpening(int userid, int tenantId, string merchantcode,string endPointName, CancellationToken cancellationToken)
        {
            var payload = new
            {
                merchantcode = merchantcode,               

            };

            // Returns the response unread; the caller decides how to interpret its status and
            // body.
            var response = await ThirdParty.ThirdPartyResponse(payload, endPointName, cancellationToken, _apiLink);

            return response ;
        }
        /// <summary>
        /// refid and merchantcode become the JSON keys of the payload, posted to the caller's
        /// endpoint path.
        /// </summary>
        public async Task<HttpResponseMessage> CreditCardOpening(int userid, int tenantId, string refid, string merchantcode, string endPointName, CancellationToken cancellationToken)
        {
            var payload = new
            {
                refid = refid,
                merchantcode = merchantcode,

            };

            var response = await ThirdParty.ThirdPartyResponse(payload, endPointName, cancellationToken, _apiLink);
            return response;
        }

        /// <summary>
        /// merchantCode is stored as the reference id, and that same value is returned, so callers
        /// get back their own input rather than anything generated by the database.
        /// </summary>
        public async Task<string> InsertLeadGenTxnAsync(
         int userId,
         int tenantId,
         string merchantCode,
         string bankName,
         string accountType,
         TransactionEnums transactionType,
         string status,
         int apiLogId)
        {
            try
            {
                

                var parameters = new DynamicParameters();
                parameters.Add("@ReferenceId", merchantCode);
                parameters.Add("@UserID", userId);
                parameters.Add("@TenantId", tenantId);
                parameters.Add("@BankName", bankName);
                parameters.Add("@AccountType", accountType);
                // The enum is passed as its integer value, so reordering or renumbering
                // TransactionEnums members changes what is stored.
                parameters.Add("@TransactionType", (int)transactionType);
                parameters.Add("@Status", status);                
                parameters.Add("@APILogID", apiLogId);

                // The using block disposes the connection after the procedure call, including when
                // the call throws.
                using (var connection = _dbConnection.CreateConnection())
                {
                    await connection.ExecuteAsync(
                        "Dev.sp_Insert_LeadTransaction",
                        parameters,
                        commandType: CommandType.StoredProcedure
                    );
                }

                return merchantCode;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while raising request for account  ReferenceID: {merchantCode}", merchantCode);
                // Wrapping keeps the original exception as InnerException; callers see
                // ApplicationException whatever the database error was.
                throw new ApplicationException("Failed to raise request for account.", ex);
            }
        }

        /// <summary>
        /// Updates the lead row, identified by merchantCode as reference id, with the API's request
        /// id, link, message and status.
        /// </summary>
        public async Task<string> UpdateLeadGenTxnAsync(int userId, string merchantCode,string requestId, string UTMLink, string Message,string status)
        {
            try
            {


                var parameters = new DynamicParameters();
                parameters.Add("@ReferenceId", merchantCode);
                parameters.Add("@UserID", userId);
                parameters.Add("@RequestId", requestId);
                parameters.Add("@UTMLink", UTMLink);
                parameters.Add("@Status", status);
                parameters.Add("@Message", Message);
               
                // LastModifiedBy gets the same userId as @UserID; there is no separate modifier
                // argument.
                parameters.Add("@LastModifiedBy", userId);

                using (var connection = _dbConnection.CreateConnection())
                {
                    await connection.ExecuteAsync(
                        "Dev.sp_Update_LeadTransaction",
                        parameters,
                        commandType: CommandType.StoredProcedure
                    );
                }

                return merchantCode;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while updating response for account  ReferenceID: {merchantCode}", merchantCode);
                // The thrown message matches the insert path's, so only the logged message above
                // tells an update failure apart.
                throw new ApplicationException("Failed to raise request for account.", ex);
            }
        }

    }
}
