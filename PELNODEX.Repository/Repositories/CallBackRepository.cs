/*
 * Stores payment-recharge callbacks in two ways. LogRechargeCallback appends every callback to
 * RechargeCallbackLog, and UpdateRechargeStatus writes the outcome onto the RechargeTransaction
 * row with the same ReferenceId. Both methods take the same request, open their own connection and
 * pass values as SQL parameters. They translate the callback status string the same way: "1" means
 * success and any other value, null included, means failure.
 */
using PELNODEX.Contract.Requests.CallBack;
using PELNODEX.Repository.Interfaces;
using Dapper;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Repositories
{
    public class CallBackRepository : ICallBackRepository
    {
        private IDatabaseConnection _dbConnection;
        public CallBackRepository(IDatabaseConnection dbConnection)
        {
            _dbConnection = dbConnection;
        }
        /// <summary>
        /// Request.Param must be non-null, since every column except EventType is read from it.
        /// </summary>
        public async Task LogRechargeCallback(RechargeCallbackRequest request)
        {
            using var connection = _dbConnection.CreateConnection();
            string sql = @"INSERT INTO RechargeCallbackLog 
                    (EventType, Operator, CANumber, Amount, AckNo, ReferenceId, Status, OperatorId, Message)
                    VALUES (@Event, @Operator, @CANumber, @Amount, @AckNo, @ReferenceId, @Status, @OperatorId, @Message)";
            await connection.ExecuteAsync(sql,
                new
                {
                    Event = request.Event,
                    Operator = request.Param.Operator,
                    CANumber = request.Param.Canumber,
                    Amount = request.Param.Amount,
                    AckNo = request.Param.Ackno,
                    ReferenceId = request.Param.Referenceid,
                    Status = request.Param.Status == "1",
                    OperatorId = request.Param.Operatorid,
                    Message = request.Param.Message
                });
        }

        /// <summary>
        /// If no row has this ReferenceId, zero rows change and no error is raised, because the
        /// affected count returned by ExecuteAsync is ignored.
        /// </summary>
        public async Task UpdateRechargeStatus(RechargeCallbackRequest request)
        {
            using var connection = _dbConnection.CreateConnection();
            string sql = @"UPDATE RechargeTransaction
                    SET Status = @Status, 
                        AckNo = @AckNo, 
                        OperatorId = @OperatorId, 
                        Message = @Message, 
                        UpdatedOn = GETDATE()
                    WHERE ReferenceId = @ReferenceId";
            await connection.ExecuteAsync(sql,
                new
                {
                    Status = request.Param.Status == "1" ? "Success" : "Failed",
                    AckNo = request.Param.Ackno,
                    OperatorId = request.Param.Operatorid,
                    Message = request.Param.Message,
                    ReferenceId = request.Param.Referenceid
                });
        }
    }
}
