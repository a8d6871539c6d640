/*
 * Static helpers that run a caller-named stored procedure on a fresh connection, with fields
 * copied from a transaction or recharge parameter object, and return the affected-row count that
 * Dapper reports.
 */
using PELNODEX.Contract.Requests.CallBack;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using Dapper;

namespace PELNODEX.Repository.Repositories
{
    public static class SaveTransactions
    {
        /// <summary>
        /// Anonymous members take their names from the source properties, so the procedure must
        /// accept TenantId, UserId, TransactionType, ApiLogId, ReferenceId, canumber, Amount,
        /// Status and CreatedBy.
        /// </summary>
        public static async Task<int> SaveTransaction(SaveTransactionEntities saveTransactionEntities, string spTransaction, CancellationToken cancellationToken, IDatabaseConnection dbConnection)
        {
            using var connection = dbConnection.CreateConnection();                      
             return await connection.ExecuteAsync(spTransaction, new
                {
                    saveTransactionEntities.TenantId,
                    saveTransactionEntities.UserId,
                    saveTransactionEntities.TransactionType,
                    saveTransactionEntities.ApiLogId,
                    saveTransactionEntities.ReferenceId,
                    saveTransactionEntities.canumber,
                    saveTransactionEntities.Amount,
                    saveTransactionEntities.Status,
                    saveTransactionEntities.CreatedBy
                }, commandType: System.Data.CommandType.StoredProcedure);
        }
        /// <summary>
        /// The procedure named in spTransaction must accept parameters named like the copied
        /// members, Operatorid through Message; the connection is disposed when the method returns.
        /// </summary>
        public static async Task<int> SaveRechargeTransaction(RechargeParam rechargeParam, string spTransaction, CancellationToken cancellationToken, IDatabaseConnection dbConnection)
        {
            using var connection = dbConnection.CreateConnection();
            return await connection.ExecuteAsync(spTransaction, new
                {
                    rechargeParam.Operatorid,
                    rechargeParam.Canumber,
                    rechargeParam.Amount,
                    rechargeParam.Ackno,
                    rechargeParam.Operator,
                    rechargeParam.Referenceid,
                    rechargeParam.Status,
                    rechargeParam.Message
            }, commandType: System.Data.CommandType.StoredProcedure);
        }
    }
}
