/*
 * Calls three lookups on the outside API, each through the same sequence: build an anonymous
 * payload, serialize it for the log, post it with ThirdParty.ThirdPartyResponse, read the body,
 * record request and response with ThirdParty.SaveLogAsync, then hand the body back. The API base
 * link and the log procedure's name are read from configuration once, in the constructor. The HTTP
 * status is never checked, so an error body is logged and returned like any other. The log is
 * written before the result is returned, so a failing log write throws and the caller gets no
 * body.
 */
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace PELNODEX.Repository.Repositories
{
    public class UtilitiesRepository : BaseRepository, IUtilitiesRepository
    {
        private readonly IDatabaseConnection _dbConnection;
        private readonly string _insertAPILogSP;
        private readonly string _apiLink;
        /// <summary>
        /// Each method overwrites this before use, so it holds the endpoint of the latest call on
        /// this instance.
        /// </summary>
        private string _endPointName;
        public UtilitiesRepository(IConfiguration configuration, IDatabaseConnection databaseConnection) : base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            // The ! only quiets the compiler; a missing setting still yields null here.
            _apiLink = configuration["ThirdPartyEndpoints:APILink"]!;
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"]!;
        }
        public async Task<HLRCheckEntities> HLRCheckAsync(int userId, int tenantId, long number, string type, CancellationToken cancellationToken)
        {
            var payload = new
            {
                number = number,
                type = type
            };
            _endPointName = APIEndPoints.HLRCheck;
            // Uses the same System.Text.Json serializer as ThirdPartyResponse, so the logged
            // request matches the JSON posted.
            var requestBody = JsonSerializer.Serialize(payload);
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            // The base link goes in the apiName position, so it is what lands in the log's APIName
            // column; the endpoint path goes to Endpoint.
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);
            // Newtonsoft maps the body onto HLRCheckEntities. A body of literal null gives null,
            // and invalid JSON throws after the log is already saved.
            return JsonConvert.DeserializeObject<HLRCheckEntities>(responseBody);
        }
        public async Task<string> DTHInfoAsync(int userId, int tenantId, long Canumber, string op, CancellationToken cancellationToken)
        {
            var payload = new
            {
                canumber = Canumber,
                op = op
            };
            _endPointName = "recharge/recharge/dthinfo";
            var requestBody = JsonSerializer.Serialize(payload);
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);
            // Returns the raw body text unparsed, whatever the status code.
            return responseBody;
        }
        public async Task<string> BrowsePlan(int userId, int tenantId, string circle, string op, CancellationToken cancellationToken)
        {
            var payload = new
            {
                circle = circle,
                op = op
            };
            _endPointName = "recharge/recharge/browseplan";
            var requestBody = JsonSerializer.Serialize(payload);
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return responseBody;
        }
    }
}
