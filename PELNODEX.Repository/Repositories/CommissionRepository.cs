/*
 * Stores, reads and applies commission rules through three stored procedures in the Dev schema.
 * AddOrUpdateCommissionAsync saves a rule for a service code and role, GetCommissionAsync reads
 * the rule for that pair, and PayCommissionAsync passes a transaction amount to a procedure that
 * applies the commission. Each method opens and disposes its own connection, and all logic beyond
 * parameter passing is left to the procedures.
 */
using PELNODEX.Contract.Requests.CommissionSetUp;
using PELNODEX.Contract.Responses.Commission;
using PELNODEX.Repository.Interfaces;
using Dapper;
using System.Data;
using static Dapper.SqlMapper;

namespace PELNODEX.Repository.Repositories
{
    public class CommissionRepository : ICommissionRepository
    {
        private IDatabaseConnection _dbConnection;
        public CommissionRepository(IDatabaseConnection dbConnection)
        {
            _dbConnection = dbConnection;
        }
        public async Task AddOrUpdateCommissionAsync(CommissionSetupRequest request)
        {
            using var connection = _dbConnection.CreateConnection();

            // Dapper matches these names to procedure parameters. The "@" prefix is accepted, and
            // the values pass through unchanged.
            var parameters = new DynamicParameters();
            parameters.Add("@ServiceCode", request.ServiceCode);
            parameters.Add("@Role", request.Role);
            parameters.Add("@CommissionType", request.CommissionType);
            parameters.Add("@CommissionValue", request.CommissionValue);
            parameters.Add("@IsActive", request.IsActive);
            parameters.Add("@UserId", request.UserId);

            await connection.ExecuteAsync("Dev.sp_SetCommission", parameters, commandType: CommandType.StoredProcedure);
        }

        public async Task<CommissionResponse> GetCommissionAsync(string serviceCode, int roleId)
        {
            using var connection = _dbConnection.CreateConnection();
            var parameters = new DynamicParameters();
            parameters.Add("@ServiceCode", serviceCode);
            parameters.Add("@Role", roleId);
            // Takes only the first row the procedure returns. When there are no rows, the result
            // is null, so callers must handle that case.
            return (await connection.QueryAsync<CommissionResponse>("Dev.sp_GetCommission", parameters, commandType: CommandType.StoredProcedure)).FirstOrDefault();
        }

        public async Task PayCommissionAsync(string serviceCode, int userId, string txnId, decimal amount, string createdBy)
        {
            using var connection = _dbConnection.CreateConnection();
            // The anonymous object's property names become the parameter names, so the procedure
            // must declare ServiceCode, UserId, TxnID, Amt and CreatedBy.
            await connection.ExecuteAsync("Dev.sp_TxnWithCommission", new {ServiceCode=serviceCode,UserId=userId,TxnID=txnId,Amt=amount,CreatedBy=createdBy }, commandType: CommandType.StoredProcedure);
        }
    }
}
