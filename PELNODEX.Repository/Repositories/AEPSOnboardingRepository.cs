/*
 * Relays AEPS onboarding requests to a third-party API and records each exchange in a database
 * log. Each public method copies selected request fields into an anonymous payload and sets the
 * endpoint path. It then posts through ThirdParty.ThirdPartyResponse to the configured base link,
 * deserializes the JSON reply with Newtonsoft, and passes the re-serialized payload, the raw reply
 * and the response object to ThirdParty.SaveLogAsync under the request's tenant and user ids. The
 * base link and the logging stored-procedure name are read from configuration once, at
 * construction, and are shared by all three calls.
 */
using PELNODEX.Contract.Requests.AEPSOnboarding;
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
    public class AEPSOnboardingRepository : BaseRepository, IAEPSOnboardingRepository
    {
        /// <summary>
        /// Same connection instance handed to the base class; kept here so it can be passed to
        /// ThirdParty.SaveLogAsync.
        /// </summary>
        private readonly IDatabaseConnection _dbConnection;
        private readonly string _insertAPILogSP;
        private readonly string _apiLink;
        /// <summary>
        /// Not readonly: each method overwrites it with its own path just before the call, and that
        /// same value then goes to both the HTTP call and the log entry.
        /// </summary>
        private string _endPointName;

        public AEPSOnboardingRepository(IConfiguration configuration, IDatabaseConnection databaseConnection)
          : base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            // IConfiguration's indexer returns null when a key is missing, so an absent APILink or
            // InsertAPILog entry leaves the field null rather than failing here.
            _apiLink = configuration["ThirdPartyEndpoints:APILink"];
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"];
        }
        public async Task<OnboardingWebEntities> GetOnboardingWebAsync(OnboardingWebRequest onboardingWebRequest, CancellationToken cancellationToken)
        {
            // The anonymous type's property names, such as is_new, become the JSON keys when
            // serialized, so renaming them changes the wire format.
            var payload = new
            {
                merchantcode = onboardingWebRequest.merchantcode,
                mobile = onboardingWebRequest.mobile,
                is_new = onboardingWebRequest.is_new,
                email = onboardingWebRequest.email,
                firm = onboardingWebRequest.firm,
                callback = onboardingWebRequest.callback
            };

            _endPointName = "onboard/onboardnew/getonboardurl";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            string responseBody = await response.Content.ReadAsStringAsync();
            OnboardingWebEntities onboardingWebEntities = JsonConvert.DeserializeObject<OnboardingWebEntities>(responseBody);
            // The logged request text is produced from the same anonymous object after the call;
            // it is not captured from what ThirdParty.ThirdPartyResponse actually sent.
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            // Logging runs after deserialization, so a reply that JsonConvert cannot parse throws
            // before any log row is written; the log write also observes the same cancellation
            // token.
            await ThirdParty.SaveLogAsync(onboardingWebRequest.tenantId, _endPointName, _apiLink, requestBody, responseBody, response, onboardingWebRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return onboardingWebEntities;
        }

        public async Task<OnboardCheckStatusEntities> GetOnboardCheckStatusAsync(OnboardCheckStatusRequest onboardCheckStatusRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                merchantcode = onboardCheckStatusRequest.merchantcode,
                mobile = onboardCheckStatusRequest.mobile,
                pipe = onboardCheckStatusRequest.pipe

            };

            _endPointName = "onboard/onboard/getonboardstatus";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            string responseBody = await response.Content.ReadAsStringAsync();
            OnboardCheckStatusEntities onboardCheckStatusEntities = JsonConvert.DeserializeObject<OnboardCheckStatusEntities>(responseBody);
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(onboardCheckStatusRequest.tenantId, _endPointName, _apiLink, requestBody, responseBody, response, onboardCheckStatusRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return onboardCheckStatusEntities;
        }

        public async Task<OnboardingMerchantActivationEntities> GetOnboardMerchantActivationAsync(OnboardingMerchantActivationRequest onboardMerchantActivationRequest, CancellationToken cancellationToken)
        {
            // These aadhaar and piddata values are also serialized into the logged request text
            // further down, not only sent to the API.
            var payload = new
            {
                merchantcode = onboardMerchantActivationRequest.merchantcode,
                aadhaar = onboardMerchantActivationRequest.aadhaar,
                piddata = onboardMerchantActivationRequest.piddata,
                dob = onboardMerchantActivationRequest.dob,
                is_casa = onboardMerchantActivationRequest.is_casa

            };

            _endPointName = "onboard/onboard/merchant_activation";
            HttpResponseMessage response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
            string responseBody = await response.Content.ReadAsStringAsync();
            OnboardingMerchantActivationEntities onboardMerchantActivationEntities = JsonConvert.DeserializeObject<OnboardingMerchantActivationEntities>(responseBody);
            string requestBody = System.Text.Json.JsonSerializer.Serialize(payload);
            await ThirdParty.SaveLogAsync(onboardMerchantActivationRequest.tenantId, _endPointName, _apiLink, requestBody, responseBody, response, onboardMerchantActivationRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);
            return  onboardMerchantActivationEntities;
        }
    }
}
