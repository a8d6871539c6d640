/*
 * Writes one API-call record through the stored procedure whose name the caller passes in. It
 * returns the int found in the first column of the first row the procedure gives back.
 */
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using Dapper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Text.Json;
using System.Threading.Tasks;

namespace PELNODEX.Repository.Repositories
{
    public static class SaveAPILog
    {
        public static async Task<int> SaveLog(SaveAPILogEntities saveAPILogEntities, IDatabaseConnection dbConnection, string spAPILog, CancellationToken cancellationToken)
        {
            using var connection = dbConnection.CreateConnection();
                       
            // Dapper uses each property name of the anonymous object (TenantID, APIName and so on)
            // as a parameter name, so the procedure's parameters must be spelled the same. The
            // connection opened above is disposed when the method returns.
            return await connection.ExecuteScalarAsync<int>(spAPILog, new
                {
                    saveAPILogEntities.TenantID,
                    saveAPILogEntities.APIName,
                    saveAPILogEntities.Request,
                    saveAPILogEntities.Response,
                    saveAPILogEntities.Endpoint,
                    saveAPILogEntities.ResponseCode,
                    saveAPILogEntities.Status,
                    saveAPILogEntities.CreatedBy
                }, commandType: System.Data.CommandType.StoredProcedure);
           
        }
    }
}
