/*
 * Runs stored procedures through Dapper for transactions, API call logs and wallets, opening a new
 * connection in each method. AddApiLogAsync creates a log row and returns its id, which can then
 * be passed as the logId of UpdateApiLogStatusAsync or the apiLogId of SaveTransactionAsync to tie
 * later results to that log. One SyncCompanyWalletAsync overload reconciles the company wallet
 * against a balance obtained through the wallet repository and records only the difference. The
 * other overload forwards a single wallet movement to a procedure.
 */
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using Dapper;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Repositories
{
    public class TransactionRepository : BaseRepository, ITransactionRepository
    {
        private readonly IDatabaseConnection _dbConnection;
        private readonly IWalletRepository _walletRepository;
        /// <summary>
        /// Name of the transaction query procedure, read once from the configuration key
        /// StoredProcedures:GetTransaction; the other procedures in this class are named in code.
        /// </summary>
        private readonly string _getTxnSP;
        public TransactionRepository(IDatabaseConnection dbConnection, IConfiguration configuration, IWalletRepository walletRepository) : base(dbConnection)
        {
            _dbConnection = dbConnection;
            _walletRepository = walletRepository;
            _getTxnSP = configuration["StoredProcedures:GetTransaction"];
        }
        public async Task<List<TransactionEntities>> GetTransactionDetails(int tenantID, int userID, CancellationToken cancellationToken, string transactionType, bool recentOnly)
        {
            // The connection is disposed when the using block ends, so no connection state is
            // shared between methods.
            using (var connection = _dbConnection.CreateConnection())
            {
                var parameters = new DynamicParameters();
                parameters.Add("@TenantID", tenantID);
                parameters.Add("@UserID", userID);
                parameters.Add("@TransactionType", transactionType);
                parameters.Add("@RecentOnly", recentOnly);

                var results = await connection.QueryAsync<TransactionEntities>(
                    _getTxnSP,
                    parameters,
                    commandType: CommandType.StoredProcedure
                );

                // Materialises the rows so the list stays usable after the connection is disposed;
                // a query with no rows gives an empty list.
                return results.ToList();
            }
        }
        /// <summary>
        /// Reconciles the stored company wallet balance with the CdWallet balance returned by
        /// DebitBalance.
        /// </summary>
        public async Task SyncCompanyWalletAsync(int userId, int tenantId, CancellationToken cancellationToken)
        {
            var debitWalletData = await _walletRepository.DebitBalance(userId, tenantId, cancellationToken);

            await _walletRepository.DebitBalance(userId, tenantId, cancellationToken);

            // Proceeds only when a response exists, its Status is true and its CdWallet text
            // parses as a decimal; otherwise nothing is written.
            if (debitWalletData != null && debitWalletData.Status && decimal.TryParse(debitWalletData.CdWallet, out var paysprintBalance))
            {
                var currentCompanyBalance = await _walletRepository.GetCompanyWalletBalanceAsync(cancellationToken);

                if (currentCompanyBalance != paysprintBalance)
                {
                    // Signed difference: a reported 1500 against a stored 1200 gives 300, while a
                    // stored 1800 gives -300; equal balances skip the insert entirely.
                    var credited = paysprintBalance - currentCompanyBalance;
                    await _walletRepository.InsertCompanyWalletTransactionAsync(paysprintBalance, credited, userId, tenantId, cancellationToken);
                }

            }
        }
        public async Task<int> AddApiLogAsync(int tenantId, string apiName, string request, string endpoint, string createdBy)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@TenantID", tenantId);
            parameters.Add("@APIName", apiName);
            parameters.Add("@Request", request);
            parameters.Add("@Endpoint", endpoint);
            parameters.Add("@CreatedBy", createdBy);
            // Output parameter that the procedure fills with the new log id.
            parameters.Add("@LogId", dbType: DbType.Int32, direction: ParameterDirection.Output);

            using (var connection = _dbConnection.CreateConnection())
            {
                await connection.ExecuteAsync(
                    "Dev.sp_Add_API_Log",
                    parameters,
                    commandType: CommandType.StoredProcedure
                );
            }

            // Read after ExecuteAsync completes; the value stays in the parameters object even
            // though the connection is already disposed.
            return parameters.Get<int>("@LogId");
        }

        public async Task UpdateApiLogStatusAsync(int logId, string thirdPartyrequest, string thirdPartyResponse, string response, string status, int responseCode, string modifiedBy)
        {
            using (var connection = _dbConnection.CreateConnection())
            {
                // Property names of the anonymous object become procedure parameter names, so
                // renaming these arguments changes what the procedure receives.
                await connection.ExecuteAsync(
                    "Dev.sp_Update_API_LogStatus",
                    new { logId, response, status, thirdPartyrequest, thirdPartyResponse, responseCode, modifiedBy },
                    commandType: CommandType.StoredProcedure
                );
            }
        }

        public async Task UpdateUserWalletAsync(int userId, decimal amount, string txnType, string txnId, string purpose, string status, string createdBy)
        {
            using (var connection = _dbConnection.CreateConnection())
            {
                await connection.ExecuteAsync(
                    "Dev.sp_UpdateUserWallet",
                    new { userId, amount, txnType, txnId, purpose, status, createdBy },
                    commandType: CommandType.StoredProcedure
                );
            }
        }

        /// <summary>
        /// Independent of the reconciliation overload: passes one movement straight to the company
        /// wallet sync procedure without reading any balance.
        /// </summary>
        public async Task SyncCompanyWalletAsync(decimal amount, string txnType, string refId, string purpose, string createdBy)
        {
            using (var connection = _dbConnection.CreateConnection())
            {
                await connection.ExecuteAsync(
                    "Dev.sp_CompanyWalletSync",
                    new { amount, txnType, refId, purpose, createdBy },
                    commandType: CommandType.StoredProcedure
                );
            }
        }

        public async Task<int> SaveTransactionAsync(int userId, int tenantId, int transactionId, TransactionEnums txnType, int apiLogId, string refId, string canumber, decimal amount, string status)
        {
            using (var connection = _dbConnection.CreateConnection())
            {
                var parameters = new DynamicParameters();
                parameters.Add("@TenantID", tenantId);
                parameters.Add("@UserID", userId);
                parameters.Add("@TxnID", transactionId);
                // The enum is sent as its integer value, so renumbering TransactionEnums members
                // changes what is stored.
                parameters.Add("@TransactionType", (int)txnType);
                parameters.Add("@ReferenceID", refId);
                parameters.Add("@APILogID", apiLogId);
                parameters.Add("@canumber", canumber);
                parameters.Add("@Amount", amount);
                parameters.Add("@Status", status);
                // The creator is recorded as the user id in text form.
                parameters.Add("@CreatedBy", userId.ToString());
                parameters.Add("@TransactionID", dbType: DbType.Int32, direction: ParameterDirection.Output);


                await connection.ExecuteAsync(
                    "Dev.sp_InsertOrUpdateTransaction", parameters, commandType: CommandType.StoredProcedure
                );

                // Returns the TransactionID output value that the procedure sets.
                return parameters.Get<int>("@TransactionID");
            }
        }
    }
}
