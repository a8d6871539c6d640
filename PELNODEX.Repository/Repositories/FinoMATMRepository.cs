/*
 * Two methods send a caller-supplied body string to fixed paths under the configured third-party
 * link, parse the reply into a typed entity with Newtonsoft, and record the exchange through
 * ThirdParty.SaveLogAsync. Both follow one order: set the endpoint field, call out, read the body,
 * deserialize, serialize the payload for the log, save the log, return the result.
 */
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Text.Json;

namespace PELNODEX.Repository.Repositories
{
    public class FinoMATMRepository : BaseRepository, IFinoMATMRepository
    {
        private readonly IDatabaseConnection _dbConnection;
        private readonly string _insertAPILogSP;
        private readonly string _apiLink;
        private string _endPointName;
        private readonly ILogger<FinoMATMRepository> _logger;
        public FinoMATMRepository(IConfiguration configuration, IDatabaseConnection databaseConnection, ILogger<FinoMATMRepository> logger) : base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            _apiLink = configuration["ThirdPartyEndpoints:APILink"];
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"];
            _logger = logger;
        }

        /// <summary>
        /// tenantId and userId arrive as plain parameters and are used only for the log; the body
        /// string is not parsed here but placed as-is under a single body property of the payload
        /// object.
        /// </summary>
        public async Task<MatmFINOThreeWayEntities?> GetMatmFINOThreeWayAsync(int tenantId, int userId, string body, CancellationToken cancellationToken)
        {
            var payload = new
            {
                body = body
            };
            _endPointName = "matm/threeway/update";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<MatmFINOThreeWayEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestJson, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Same flow as GetMatmFINOThreeWayAsync, differing only in the path and in the entity type
        /// the reply is parsed into.
        /// </summary>
        public async Task<MatmFINOWithdrawStatusEntities?> GetMatmFINOWithdrawStatusAsync(int tenantId, int userId, string body, CancellationToken cancellationToken)
        {
            var payload = new
            {
                body = body
            };
            _endPointName = "matm/matmquery/query";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<MatmFINOWithdrawStatusEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestJson, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }
    }
}
