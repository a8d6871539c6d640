/*
 * Each public method forwards one request type to a fixed path under the configured third-party
 * base link and returns the parsed reply. Every method runs the same sequence: build an anonymous
 * payload from chosen request fields, set the shared endpoint field, await
 * ThirdParty.ThirdPartyResponse, read the body as a string, deserialize it with Newtonsoft into
 * the method's entity type, serialize the payload again with System.Text.Json, then hand both
 * texts, the response, and the request's tenant and user ids to ThirdParty.SaveLogAsync. The base
 * link and the log stored-procedure name are read once from configuration in the constructor and
 * shared by all methods.
 */
using PELNODEX.Contract.Requests.DMT;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System.Text.Json;

namespace PELNODEX.Repository.Repositories
{
    /// <summary>
    /// The methods do not depend on one another; none reads a value another produced, and the only
    /// field they write is _endPointName, which each overwrites with its own path.
    /// </summary>
    public class DMTRepository : BaseRepository, IDMTRepository
    {
        /// <summary>
        /// Kept so that every SaveLogAsync call can receive it along with _insertAPILogSP; the same
        /// connection is also handed to the base class.
        /// </summary>
        private readonly IDatabaseConnection _dbConnection;
        /// <summary>
        /// Stored-procedure name passed to SaveLogAsync, read from StoredProcedures:InsertAPILog;
        /// it is null when that key is absent, because the IConfiguration indexer returns null for
        /// missing keys.
        /// </summary>
        private readonly string _insertAPILogSP;
        /// <summary>
        /// Base link from ThirdPartyEndpoints:APILink; each call pairs it with a relative path such
        /// as dmt-v2/transact/transact, and the same value is also written to the log.
        /// </summary>
        private readonly string _apiLink;
        /// <summary>
        /// Not readonly because each method assigns its own path here before the outbound call and
        /// reads it again for SaveLogAsync; between calls it holds the last path used.
        /// </summary>
        private string _endPointName;

        /// <summary>
        /// Both configuration keys are read only here, so configuration changes made after
        /// construction do not reach this instance.
        /// </summary>
        public DMTRepository(IConfiguration configuration, IDatabaseConnection databaseConnection) : base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            _apiLink = configuration["ThirdPartyEndpoints:APILink"];
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"];
        }

        /// <summary>
        /// Only the mobile number is sent; tenantId and userId from the request are never part of
        /// the payload and are used only for the log entry.
        /// </summary>
        public async Task<DMTQueryRemitterEntities?> GetDMTQueryRemitterAsync(DMTQueryRemitterRequest dmtQueryRemitterRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtQueryRemitterRequest.mobile
            };
            // A path relative to _apiLink, with no leading slash; it is the value both the
            // outbound call and the log receive.
            _endPointName = "dmt-v2/remitter/queryremitter";

            // If this call throws, none of the following lines run, so no log row is written for
            // that attempt.
            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            // The body is read without checking the status code, so an error reply is parsed and
            // logged the same way as a successful one.
            var responseBody = await response.Content.ReadAsStringAsync();

            // Newtonsoft returns null when the body is the JSON literal null, which is why the
            // return type is nullable; text that is not valid JSON throws here, before the log
            // call is reached.
            var result = JsonConvert.DeserializeObject<DMTQueryRemitterEntities>(responseBody);

            // Fully qualified because both Newtonsoft.Json and System.Text.Json are imported and
            // each defines a JsonSerializer. System.Text.Json keeps the anonymous property names
            // as written, so a mobile of m is logged as {"mobile":"m"}.
            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            // Runs after deserialization and before the return, so the caller receives the result
            // only once the log call has completed; the response object is passed as well as its
            // already-read body.
            await ThirdParty.SaveLogAsync(dmtQueryRemitterRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtQueryRemitterRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            // May be null, as explained at the deserialization step, so callers must check it
            // before reading any fields.
            return result;
        }

        /// <summary>
        /// The logged request uses the key aadhar_no exactly as the anonymous property is named,
        /// alongside mobile.
        /// </summary>
        public async Task<DMTRemitterAadharVerifyEntities?> GetDMTRemitterAadharVerifyAsync(DMTRemitterAadharVerifyRequest dmtRemitterAadharVerifyRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtRemitterAadharVerifyRequest.mobile,
                aadhar_no = dmtRemitterAadharVerifyRequest.aadhar_no
            };
            // Nested under the queryremitter path and differs from GetDMTQueryRemitterAsync's path
            // only by its final segment.
            _endPointName = "dmt-v2/remitter/queryremitter/aadhar_verify";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTRemitterAadharVerifyEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtRemitterAadharVerifyRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtRemitterAadharVerifyRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Six request fields, including otp and stateresp, are copied unchanged with no
        /// validation, so empty values go out as given, and any null field appears as null in the
        /// logged JSON because System.Text.Json writes nulls by default.
        /// </summary>
        public async Task<DMTRegisterRemitterEntities?> GetDMTRegisterRemitterAsync(DMTRegisterRemitterRequest dmtRegisterRemitterRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtRegisterRemitterRequest.mobile,
                otp = dmtRegisterRemitterRequest.otp,
                stateresp = dmtRegisterRemitterRequest.stateresp,
                data = dmtRegisterRemitterRequest.data,
                accessmode = dmtRegisterRemitterRequest.accessmode,
                is_iris = dmtRegisterRemitterRequest.is_iris
            };
            _endPointName = "dmt-v2/remitter/registerremitter";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTRegisterRemitterEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtRegisterRemitterRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtRegisterRemitterRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Beneficiary details and the verified flag are copied straight from the request; its
        /// value is forwarded and is never inspected in this method.
        /// </summary>
        public async Task<DMTRegisterBeneficiaryEntities?> GetDMTRegisterBeneficiaryAsync(DMTRegisterBeneficiaryRequest dmtRegisterBeneficiaryRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtRegisterBeneficiaryRequest.mobile,
                benename = dmtRegisterBeneficiaryRequest.benename,
                bankid = dmtRegisterBeneficiaryRequest.bankid,
                accno = dmtRegisterBeneficiaryRequest.accno,
                ifsccode = dmtRegisterBeneficiaryRequest.ifsccode,
                verified = dmtRegisterBeneficiaryRequest.verified
            };
            _endPointName = "dmt-v2/beneficiary/registerbeneficiary";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTRegisterBeneficiaryEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtRegisterBeneficiaryRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtRegisterBeneficiaryRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Identifies the beneficiary by mobile together with bene_id; the path nests under
        /// registerbeneficiary like the other beneficiary calls.
        /// </summary>
        public async Task<DMTDeleteBeneficiaryEntities?> GetDMTDeleteBeneficiaryAsync(DMTDeleteBeneficiaryRequest dmtDeleteBeneficiaryRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtDeleteBeneficiaryRequest.mobile,
                bene_id = dmtDeleteBeneficiaryRequest.bene_id
            };
            _endPointName = "dmt-v2/beneficiary/registerbeneficiary/deletebeneficiary";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTDeleteBeneficiaryEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtDeleteBeneficiaryRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtDeleteBeneficiaryRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Same single-field payload as GetDMTQueryRemitterAsync, sent to a beneficiary path and
        /// parsed into a different entity type.
        /// </summary>
        public async Task<DMTFetchBeneficiaryEntities?> GetDMTFetchBeneficiaryAsync(DMTFetchBeneficiaryRequest dmtFetchBeneficiaryRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtFetchBeneficiaryRequest.mobile
            };
            _endPointName = "dmt-v2/beneficiary/registerbeneficiary/fetchbeneficiary";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTFetchBeneficiaryEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtFetchBeneficiaryRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtFetchBeneficiaryRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// The payload key here is beneid with no underscore, unlike bene_id in the delete,
        /// penny-drop and transaction payloads; the request property uses the same spelling.
        /// </summary>
        public async Task<DMTFetchBeneficiarybybeneidEntities?> GetDMTFetchBeneficiarybybeneidAsync(DMTFetchBeneficiarybybeneidRequest dmtFetchBeneficiarybybeneidRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtFetchBeneficiarybybeneidRequest.mobile,
                beneid = dmtFetchBeneficiarybybeneidRequest.beneid
            };
            _endPointName = "dmt-v2/beneficiary/registerbeneficiary/fetchbeneficiarybybeneid";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTFetchBeneficiarybybeneidEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtFetchBeneficiarybybeneidRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtFetchBeneficiarybybeneidRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Ten fields are forwarded to the benenameverify path; the trailing comma after bene_id is
        /// allowed in a C# anonymous object initializer and adds nothing to the payload.
        /// </summary>
        public async Task<DMTPennyDropEntities?> GetDMTPennyDropAsync(DMTPennyDropRequest dmtPennyDropRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtPennyDropRequest.mobile,
                accno = dmtPennyDropRequest.accno,
                bankid = dmtPennyDropRequest.bankid,
                benename = dmtPennyDropRequest.benename,
                referenceid = dmtPennyDropRequest.referenceid,
                pincode = dmtPennyDropRequest.pincode,
                address = dmtPennyDropRequest.address,
                dob = dmtPennyDropRequest.dob,
                gst_state = dmtPennyDropRequest.gst_state,
                bene_id = dmtPennyDropRequest.bene_id,
            };
            _endPointName = "dmt-v2/beneficiary/registerbeneficiary/benenameverify";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTPennyDropEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtPennyDropRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtPennyDropRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        public async Task<DMTTransactionsendotpEntities?> GetDMTTransactionsendotpAsync(DMTTransactionsendotpRequest dmtTransactionsendotpRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtTransactionsendotpRequest.mobile,
                referenceid = dmtTransactionsendotpRequest.referenceid,
                pincode = dmtTransactionsendotpRequest.pincode,
                address = dmtTransactionsendotpRequest.address,
                amount = dmtTransactionsendotpRequest.amount,
                txntype = dmtTransactionsendotpRequest.txntype,
                dob = dmtTransactionsendotpRequest.dob,
                gst_state = dmtTransactionsendotpRequest.gst_state,
                bene_id = dmtTransactionsendotpRequest.bene_id,
                lat = dmtTransactionsendotpRequest.lat,
                @long = dmtTransactionsendotpRequest.@long
            };
            _endPointName = "dmt-v2/transact/transact/send_otp";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTTransactionsendotpEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtTransactionsendotpRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtTransactionsendotpRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Sends the same fields as GetDMTTransactionsendotpAsync plus otp and stateresp, to the
        /// send_otp path without its last segment.
        /// </summary>
        public async Task<DMTTransactionEntities?> GetDMTTransactionAsync(DMTTransactionRequest dmtTransactionRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                mobile = dmtTransactionRequest.mobile,
                referenceid = dmtTransactionRequest.referenceid,
                pincode = dmtTransactionRequest.pincode,
                address = dmtTransactionRequest.address,
                amount = dmtTransactionRequest.amount,
                txntype = dmtTransactionRequest.txntype,
                dob = dmtTransactionRequest.dob,
                gst_state = dmtTransactionRequest.gst_state,
                bene_id = dmtTransactionRequest.bene_id,
                otp = dmtTransactionRequest.otp,
                stateresp = dmtTransactionRequest.stateresp,
                lat = dmtTransactionRequest.lat,
                @long = dmtTransactionRequest.@long
            };
            _endPointName = "dmt-v2/transact/transact";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTTransactionEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtTransactionRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtTransactionRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Only referenceid is sent, with no mobile; tenantId and userId again go only to the log.
        /// </summary>
        public async Task<DMTTransactionStatusEntities?> GetDMTTransactionStatusAsync(DMTTransactionStatusRequest dmtTransactionStatusRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                referenceid = dmtTransactionStatusRequest.referenceid
            };
            _endPointName = "dmt-v2/transact/transact/querytransact";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTTransactionStatusEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtTransactionStatusRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtTransactionStatusRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Sends referenceid and ackno to the resendotp path under dmt-v2/refund/refund.
        /// </summary>
        public async Task<DMTRefundOTPEntities?> GetDMTRefundOTPAsync(DMTRefundOTPRequest dmtRefundOTPRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                referenceid = dmtRefundOTPRequest.referenceid,
                ackno = dmtRefundOTPRequest.ackno
            };
            _endPointName = "dmt-v2/refund/refund/resendotp";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTRefundOTPEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtRefundOTPRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtRefundOTPRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// Uses the same referenceid and ackno as GetDMTRefundOTPAsync plus an otp, sent to the
        /// parent path dmt-v2/refund/refund.
        /// </summary>
        public async Task<DMTClaimRefundEntities?> GetDMTClaimRefundAsync(DMTClaimRefundRequest dmtClaimRefundRequest, CancellationToken cancellationToken)
        {
            var payload = new
            {
                ackno = dmtClaimRefundRequest.ackno,
                referenceid = dmtClaimRefundRequest.referenceid,
                otp = dmtClaimRefundRequest.otp
            };
            _endPointName = "dmt-v2/refund/refund";

            var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);

            var responseBody = await response.Content.ReadAsStringAsync();

            var result = JsonConvert.DeserializeObject<DMTClaimRefundEntities>(responseBody);

            var requestJson = System.Text.Json.JsonSerializer.Serialize(payload);

            await ThirdParty.SaveLogAsync(dmtClaimRefundRequest.tenantId, _endPointName, _apiLink, requestJson, responseBody, response, dmtClaimRefundRequest.userId, cancellationToken, _dbConnection, _insertAPILogSP);

            return result;
        }
    }
}
