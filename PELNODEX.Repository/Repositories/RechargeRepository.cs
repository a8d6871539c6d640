/*
 * Wraps the recharge endpoints of the third-party API (operator list, recharge, status) and the
 * stored procedures that record and update recharge transactions. API methods set the shared
 * endpoint field and send an anonymous payload through ThirdParty.ThirdPartyResponse against the
 * configured link. For the operator list and status, they also log the request and response text
 * through ThirdParty.SaveLogAsync. The insert and update methods open a fresh connection for each
 * call and run a named procedure with Dapper.
 */
using PELNODEX.Contract.Requests.Utilities;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using Dapper;
using Microsoft.Extensions.Configuration;
using System.Data;
using System.Text.Json;
using System.Threading;

namespace PELNODEX.Repository.Repositories
{
    public class RechargeRepository : BaseRepository, IRechargeRepository
    {
        private readonly IDatabaseConnection _dbConnection;
        private readonly ITransactionRepository _txnRepository;
        private readonly string _insertAPILogSP;
        private  readonly string _apiLink;
        /// <summary>
        /// Overwritten by each API method with its own path just before use, so its value is
        /// whatever the latest call set.
        /// </summary>
        private string _endPointName;
        public RechargeRepository(IConfiguration configuration, ITransactionRepository txnRepository, IDatabaseConnection databaseConnection) : base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            _txnRepository = txnRepository;            
            _apiLink = configuration["ThirdPartyEndpoints:APILink"]!;
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"]!;
        }
        /// <summary>
        /// Sends an empty object, which serializes as {}, and parses the reply with
        /// System.Text.Json; its default case-sensitive matching means response property names must
        /// match the entity's exactly or those properties stay at their defaults.
        /// </summary>
        public async Task<OperatorEntities> OperatorList(int userId, int tenantId, CancellationToken cancellationToken)
        {
            _endPointName = "recharge/recharge/getoperator";
            var payload = new { };
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            var operatorsResponse = JsonSerializer.Deserialize<OperatorEntities>(responseBody);
            var requestBody = JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink,requestBody, responseBody, response, userId, cancellationToken, _dbConnection,_insertAPILogSP);
            return operatorsResponse;
        }
        /// <summary>
        /// Only the operator code, account number, amount and reference id go into the payload; the
        /// response is returned unread, so the caller decides how to handle and record it.
        /// </summary>
        public async Task<HttpResponseMessage> DoRecharge(int userId, int tenantId, string type, int @operator, long canumber, decimal amount, string referenceid, CancellationToken cancellationToken)
        {
            var payload = new
            {
                operatorcode = @operator,
                canumber = canumber,
                amount = amount,
                referenceid = referenceid
            };
            _endPointName = "recharge/recharge/dorecharge";
            return await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        }
        /// <summary>
        /// Logs the exchange and returns the raw response text unparsed, leaving deserialization to
        /// the caller.
        /// </summary>
        public async Task<string> StatusEnquiry(int userId,int tenantId, string referenceid,CancellationToken cancellationToken)
        {
            var payload = new
            {
                referenceid= referenceid
            };
            _endPointName = "recharge/recharge/status";
            // Here the request text is serialized before the call, while the other logging methods
            // serialize it afterwards; the payload is the same either way.
            var requestBody = JsonSerializer.Serialize(payload);
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection,_insertAPILogSP);
            return responseBody;
        }
        public async Task<string> InsertRechargeTransactionAsync(DoRechargeRequest request, TransactionEnums transaction, int apiLogId, string TxnId)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@TenantID", request.tenantId);
            parameters.Add("@UserID", request.userId);
            // Dapper sends the enum as its underlying numeric value.
            parameters.Add("@TransactionType", transaction);
            parameters.Add("@Amount", request.amount);
            parameters.Add("@CaNumber", request.canumber);
            parameters.Add("@OperatorId", request.operatorId);
            parameters.Add("@APILogID", apiLogId);
            // CreatedBy goes as the numeric user id here, unlike the insurance insert, which sends
            // it as text.
            parameters.Add("@CreatedBy", request.userId);
            parameters.Add("@TxnID", TxnId);

            using (var connection = _dbConnection.CreateConnection())
            {
               await connection.ExecuteAsync("Dev.sp_Insert_Recharge_Transaction", parameters, commandType: CommandType.StoredProcedure);
            }
            return parameters.Get<string>("@TxnID");
        }

        /// <summary>
        /// The anonymous object's property names become the procedure's parameter names, so
        /// renaming one changes which parameter it binds; the method returns nothing to the caller.
        /// </summary>
        public async Task UpdateRechargeTransactionAsync(string txnId, string status, string message,string operatorTxnId,string ackNo, string modifiedBy)
        {
            using (var connection = _dbConnection.CreateConnection())
            {
                await connection.ExecuteAsync("Dev.sp_Update_Recharge_Transaction", new
                {
                    TxnId=txnId,Status=status, Message= message, OperatorTxnId=operatorTxnId,ModifiedBy= modifiedBy,AckNo=ackNo },commandType:CommandType.StoredProcedure);
            }
        }
    }
}
