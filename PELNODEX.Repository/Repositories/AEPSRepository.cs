/*
 * Wraps third-party AEPS endpoints behind typed async methods: two-factor KYC registration and
 * authentication, balance enquiry, authenticated cash withdrawal, mini statement, bank list,
 * withdrawal status query and merchant location update. Most methods take an already prepared body
 * string plus tenant and user ids. They wrap that string as the single property of an anonymous
 * payload, post it to a fixed path under the configured API link, deserialize the reply into a
 * method-specific entity and log the exchange through ThirdParty.SaveLogAsync. The bank list call
 * returns the raw reply text instead, and the location update builds its payload from named
 * request fields.
 */
using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using Dapper;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;


namespace PELNODEX.Repository.Repositories
{
    public class AEPSRepository : BaseRepository, IAEPSRepository
    {
        /// <summary>
        /// Same instance passed to the base constructor; held separately so it can be handed to the
        /// logging helper.
        /// </summary>
        private readonly IDatabaseConnection _dbConnection;
        private readonly string _insertAPILogSP;
        private readonly string _apiLink;
        /// <summary>
        /// Rewritten by every method before its request, then reused for the log entry of that same
        /// request.
        /// </summary>
        private string _endPointName;

        public AEPSRepository(IConfiguration configuration, IDatabaseConnection databaseConnection)
          : base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            // Read once at construction; a missing configuration key leaves the field null.
            _apiLink = configuration["ThirdPartyEndpoints:APILink"];
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"];
        }


        /// <summary>
        /// The body string is not parsed or validated here; it is sent as the value of a single
        /// JSON property named body, e.g. {"body":"..."} when serialized.
        /// </summary>
        public async Task<AEPSBank2RegistrationEntities> GetAEPSBank2RegistrationAsync(int tenantId, int userId, string body, CancellationToken cancellationToken)
        {
            var payload = new
            {
                body = body
            };

            _endPointName = "aeps/kyc/Twofactorkyc/registration";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            // No status check happens here; the body is read as text whatever the status code, so
            // error replies are deserialized and logged the same way.
            string responseBody = await response.Content.ReadAsStringAsync();
            AEPSBank2RegistrationEntities aepsBank2RegistrationEntities = JsonConvert.DeserializeObject<AEPSBank2RegistrationEntities>(responseBody);
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            // Logging follows deserialization, so a parse failure in JsonConvert skips the log
            // entry; tenantId and userId are used only for this log row and are not sent to the
            // API.
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return aepsBank2RegistrationEntities;
        }

        public async Task<AEPSBank2AuthenticationEntities> GetAEPSBank2AuthenticationAsync(int tenantId, int userId, string body, CancellationToken cancellationToken)
        {
            var payload = new
            {
                body = body
            };

            // Authentication half of the two-factor KYC pair; it posts to the sibling path of
            // registration with the same body wrapper.
            _endPointName = "aeps/kyc/Twofactorkyc/authentication";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            string responseBody = await response.Content.ReadAsStringAsync();
            AEPSBank2AuthenticationEntities aepsBank2AuthenticationEntities = JsonConvert.DeserializeObject<AEPSBank2AuthenticationEntities>(responseBody);
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return aepsBank2AuthenticationEntities;
        }

        public async Task<AEPSBank2EnquiryEntities> GetAEPSBank2EnquiryAsync(int tenantId, int userId, string body, CancellationToken cancellationToken)
        {
            var payload = new
            {
                body = body
            };

            // Balance enquiry uses the same one-property body payload; only the path and the
            // result type differ from registration.
            _endPointName = "aeps/balanceenquiry/index";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            string responseBody = await response.Content.ReadAsStringAsync();
            AEPSBank2EnquiryEntities aepsBank2EnquiryEntities = JsonConvert.DeserializeObject<AEPSBank2EnquiryEntities>(responseBody);
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return aepsBank2EnquiryEntities;
        }

        public async Task<AEPSBank2WihdrawwithAuthencityEntities> GetAEPSBank2WihdrawwithAuthencityAsync(int tenantId, int userId, string body, CancellationToken cancellationToken)
        {
            var payload = new
            {
                body = body
            };

            // Cash withdrawal is logged like the read-only calls; nothing in this method records
            // the transaction beyond the API log row.
            _endPointName = "aeps/authcashwithdraw/index";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            string responseBody = await response.Content.ReadAsStringAsync();
            AEPSBank2WihdrawwithAuthencityEntities aepsBank2WihdrawwithAuthencityEntities = JsonConvert.DeserializeObject<AEPSBank2WihdrawwithAuthencityEntities>(responseBody);
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return aepsBank2WihdrawwithAuthencityEntities;
        }

        public async Task<AEPSBank2MinistatementEntities> GetAEPSBank2MinistatementAsync(int tenantId, int userId, string body, CancellationToken cancellationToken)
        {
            var payload = new
            {
                body = body
            };

            // Mini statement follows the same sequence: post, read text, deserialize, log, return.
            _endPointName = "aeps/ministatement/index";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            string responseBody = await response.Content.ReadAsStringAsync();
            AEPSBank2MinistatementEntities aepsBank2MinistatementEntities = JsonConvert.DeserializeObject<AEPSBank2MinistatementEntities>(responseBody);
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return aepsBank2MinistatementEntities;
        }

        /// <summary>
        /// Unlike its siblings, takes userId before tenantId, so positional callers must not swap
        /// them; it returns the raw reply text without deserializing it.
        /// </summary>
        public async Task<string> AEPSBank2BankList(int userId, int tenantId, CancellationToken cancellationToken)
        {

            _endPointName = "aeps/banklist/index";
            // An empty anonymous object, which System.Text.Json serializes as {} for the log.
            var payload = new
            {

            };

            // The HttpResponseMessage is read here and also passed on to SaveLogAsync.
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            var responseBody = await response.Content.ReadAsStringAsync();

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestJson, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);

            // Callers receive unparsed JSON text and must deserialize it themselves.
            return responseBody;
        }

        public async Task<AEPSBank2CashWithdrawstatusEntities> GetAEPSBank2CashWithdrawstatusAsync(int tenantId, int userId, string body, CancellationToken cancellationToken)
        {
            var payload = new
            {
                body = body
            };

            // Withdrawal status is queried with the same opaque body wrapper used for the
            // withdrawal itself.
            _endPointName = "aeps/aepsquery/query";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            string responseBody = await response.Content.ReadAsStringAsync();
            AEPSBank2CashWithdrawstatusEntities aepsBank2CashWithdrawstatusEntities = JsonConvert.DeserializeObject<AEPSBank2CashWithdrawstatusEntities>(responseBody);
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestBody, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return aepsBank2CashWithdrawstatusEntities;
        }

        public async Task<AEPSBank2MerchantLocationUpdateEntities> GetAEPSBank2MerchantLocationUpdateAsync(AEPSBank2MerchantLocationUpdateRequest aepsBank2MerchantLocationUpdateRequest, CancellationToken cancellationToken)
        {
            // Builds named fields instead of an opaque body; lat and longitude keep these exact
            // spellings as JSON keys.
            var payload = new
            {
                merchantcode = aepsBank2MerchantLocationUpdateRequest.merchantcode,
                mobile = aepsBank2MerchantLocationUpdateRequest.mobile,
                lat = aepsBank2MerchantLocationUpdateRequest.lat,
                longitude = aepsBank2MerchantLocationUpdateRequest.longitude,
                pipe = aepsBank2MerchantLocationUpdateRequest.pipe,
                accessmode = aepsBank2MerchantLocationUpdateRequest.accessmode

            };

            // Posts to an onboarding path from within this AEPS repository; tenant and user ids
            // come from the request object rather than separate parameters.
            _endPointName = "onboard/onboard/update_location";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            string responseBody = await response.Content.ReadAsStringAsync();
            AEPSBank2MerchantLocationUpdateEntities aepsBank2MerchantLocationUpdateEntities = JsonConvert.DeserializeObject<AEPSBank2MerchantLocationUpdateEntities>(responseBody);
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(aepsBank2MerchantLocationUpdateRequest.tenantId, _endPointName, _apiLink, requestBody, responseBody, response, aepsBank2MerchantLocationUpdateRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return aepsBank2MerchantLocationUpdateEntities;
        }
    }
}
