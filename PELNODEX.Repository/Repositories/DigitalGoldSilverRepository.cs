/*
 * Wraps a remote digital gold and silver HTTP API for customer, trade and address operations, and
 * records each exchange in the database. Every public method follows the same path: it copies
 * chosen request fields into an anonymous object, sets the shared _endPointName field to a
 * relative path, posts through ThirdParty.ThirdPartyResponse with the configured base link, reads
 * the body as a string, deserializes it with Newtonsoft.Json into the method's entity type, and
 * calls ThirdParty.SaveLogAsync with the tenant and user ids. The instance fields _endPointName
 * and _txnType are overwritten by each call before use. Only the sell quotation method also calls
 * ThirdParty.SaveTransactionLogAsync, which is given both stored procedure names.
 */
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using PELNODEX.Shared;
using Dapper;
using Microsoft.Extensions.Configuration;
using System.Linq;
using System.Net.Http.Headers;
using System.Text.Json;
using PELNODEX.Contract.Requests.DigitalGoldSilver;

namespace PELNODEX.Repository.Repositories
{
    /// <summary>
    /// Holds no per-customer data; the only state that changes after construction is the endpoint
    /// path and transaction type that each call writes before using them.
    /// </summary>
    public class DigitalGoldSilverRepository : BaseRepository, IDigitalGoldSilverRepository
    {
        /// <summary>
        /// Kept beside the base class copy because the static ThirdParty logging helpers need the
        /// connection passed in explicitly on every call.
        /// </summary>
        private readonly IDatabaseConnection _dbConnection;
        /// <summary>
        /// Stored procedure name from configuration that the logging helpers use to write the
        /// request/response log row; the IConfiguration indexer gives null if the key is absent.
        /// </summary>
        private readonly string _insertAPILogSP;
        /// <summary>
        /// Base address of the remote API, read once here; every method passes it with a relative
        /// path, and the sell quotation method joins the two by plain string concatenation.
        /// </summary>
        private readonly string _apiLink;
        /// <summary>
        /// Stored procedure name used only by the sell quotation method when it records a
        /// transaction through ThirdParty.SaveTransactionLogAsync.
        /// </summary>
        private readonly string _saveTxnSP;
        /// <summary>
        /// Set at the start of each call and then read by both the HTTP helper and the log helper,
        /// so the same path reaches the request and its log entry within one call.
        /// </summary>
        private string _endPointName;
        /// <summary>
        /// Assigned only in GetSellGoldSilverSellQuotationAsync, just before it is passed to the
        /// transaction log helper; no other method reads it.
        /// </summary>
        private TransactionEnums _txnType;

        /// <summary>
        /// Reads all three configuration values once, so changes to configuration after
        /// construction are not seen by this instance.
        /// </summary>
        public DigitalGoldSilverRepository(IConfiguration configuration, IDatabaseConnection databaseConnection) : base(databaseConnection)
        {
            _dbConnection = databaseConnection;
            _apiLink = configuration["ThirdPartyEndpoints:APILink"];
            _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"];
            _saveTxnSP = configuration["StoredProcedures:SaveTransaction"];
        }

        #region DGS Customer
        /// <summary>
        /// DGSCustomerGetprofile record from the third-party API
        /// </summary>
        /// <param name="dgsCustomerGetprofileRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<DGSCustomerGetprofileEntities?> GetDGSCustomerGetprofileAsync(DGSCustomerGetprofileRequest dgsCustomerGetprofileRequest, CancellationToken cancellationToken)
        {
            // The anonymous object's property names become the JSON keys sent to the remote API,
            // so renaming one changes the wire format; only the mobile number is sent, while
            // tenantId and userId stay local for logging.
            var requestBody = new
            {
                mobile = dgsCustomerGetprofileRequest.mobile
            };

            // Relative path that ThirdPartyResponse combines with _apiLink; the same string is
            // logged as the endpoint name.
            _endPointName = $"digitalgold/customer/get_profile";

            // Sends the request and waits for the HTTP response; nothing here checks the status
            // code, so an error response still flows into deserialization and logging.
            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            // The body is read as a string once because it is needed twice: for deserialization
            // and as the raw text stored in the log. This read is not given the cancellation
            // token.
            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Newtonsoft.Json throws on malformed JSON, and in that case the method exits before
            // SaveLogAsync, so no log row is written for that call.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<DGSCustomerGetprofileEntities>(responseBody);

            // The request is serialized separately with System.Text.Json just for the log; with
            // default options the snake_case property names are written as they stand and null
            // fields appear as null.
            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Logging happens after the response is read, so the stored entry pairs the exact
            // request text with the exact response text and the HttpResponseMessage for this call.
            await ThirdParty.SaveLogAsync(dgsCustomerGetprofileRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, dgsCustomerGetprofileRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            // Returns the deserialized entity, which may be null as the nullable return type
            // allows; the raw body is available only in the log.
            return result;
        }

        /// <summary>
        /// DGSCustomerCreate record from the third-party API
        /// </summary>
        /// <param name="dgsCustomerCreateRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<DGSCustomerCreateEntities?> GetDGSCustomerCreateAsync(DGSCustomerCreateRequest dgsCustomerCreateRequest, CancellationToken cancellationToken)
        {
            // Sends the customer's identity fields plus two complete address blocks, billing and
            // delivery, each with its own mobile number; no address id is sent, unlike the update
            // call, which passes billing_address_id and delivery_address_id.
            var requestBody = new
            {
                mobile = dgsCustomerCreateRequest.mobile,
                name = dgsCustomerCreateRequest.name,
                email = dgsCustomerCreateRequest.email,
                pan_number = dgsCustomerCreateRequest.pan_number,
                billing_address_line1 = dgsCustomerCreateRequest.billing_address_line1,
                billing_address_line2 = dgsCustomerCreateRequest.billing_address_line2,
                billing_city = dgsCustomerCreateRequest.billing_city,
                billing_state = dgsCustomerCreateRequest.billing_state,
                billing_statecode = dgsCustomerCreateRequest.billing_statecode,
                billing_zip = dgsCustomerCreateRequest.billing_zip,
                billing_country = dgsCustomerCreateRequest.billing_country,
                billing_mobile = dgsCustomerCreateRequest.billing_mobile,
                delivery_address_line1 = dgsCustomerCreateRequest.delivery_address_line1,
                delivery_address_line2 = dgsCustomerCreateRequest.delivery_address_line2,
                delivery_city = dgsCustomerCreateRequest.delivery_city,
                delivery_state = dgsCustomerCreateRequest.delivery_state,
                delivery_statecode = dgsCustomerCreateRequest.delivery_statecode,
                delivery_zip = dgsCustomerCreateRequest.delivery_zip,
                delivery_country = dgsCustomerCreateRequest.delivery_country,
                delivery_mobile = dgsCustomerCreateRequest.delivery_mobile
            };

            // Path for creating a customer; the result entity presumably carries the remote
            // identifiers that later calls send as customer_id and billing_address_id.
            _endPointName = $"digitalgold/customer/create";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Same flow as the profile lookup: a malformed body throws here and skips the log
            // write below.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<DGSCustomerCreateEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // The log row is keyed by the caller's tenantId and userId, which are never sent to
            // the remote API.
            await ThirdParty.SaveLogAsync(dgsCustomerCreateRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, dgsCustomerCreateRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// DGSCustomerBalanceGet record from the third-party API
        /// </summary>
        /// <param name="dgsCustomerBalanceGetRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<DGSCustomerBalanceGetEntities?> GetDGSCustomerBalanceGetAsync(DGSCustomerBalanceGetRequest dgsCustomerBalanceGetRequest, CancellationToken cancellationToken)
        {
            // Balance lookup needs only the remote customer_id, not the mobile number used by the
            // profile call.
            var requestBody = new
            {
                customer_id = dgsCustomerBalanceGetRequest.customer_id
            };

            // Relative path for the balance lookup, joined to _apiLink by the HTTP helper.
            _endPointName = $"digitalgold/customer/get_balance";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // The balance entity's shape comes entirely from the remote JSON; missing fields are
            // left at their defaults by Newtonsoft.Json.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<DGSCustomerBalanceGetEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Logged even when the HTTP status indicates failure, since no status check precedes
            // this call.
            await ThirdParty.SaveLogAsync(dgsCustomerBalanceGetRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, dgsCustomerBalanceGetRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// DGSCustomerActivation record from the third-party API
        /// </summary>
        /// <param name="dgsCustomerActivationRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<DGSCustomerActivationEntities?> GetDGSCustomerActivationAsync(DGSCustomerActivationRequest dgsCustomerActivationRequest, CancellationToken cancellationToken)
        {
            // Activation and deactivation send the same single-field body; only the endpoint path
            // below tells them apart.
            var requestBody = new
            {
                customer_id = dgsCustomerActivationRequest.customer_id
            };

            // Path for activation; changing only this string would turn the call into a
            // deactivation or another operation with the same body.
            _endPointName = $"digitalgold/customer/activate";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Deserialized into the activation entity type.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<DGSCustomerActivationEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // The log records the activate path, so activation and deactivation entries can be
            // told apart by endpoint name.
            await ThirdParty.SaveLogAsync(dgsCustomerActivationRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, dgsCustomerActivationRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// DGSCustomerDeactivation record from the third-party API
        /// </summary>
        /// <param name="dgsCustomerDeactivationRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<DGSCustomerDeactivationEntities?> GetDGSCustomerDeactivationAsync(DGSCustomerDeactivationRequest dgsCustomerDeactivationRequest, CancellationToken cancellationToken)
        {
            // Same body as activation: just the remote customer_id.
            var requestBody = new
            {
                customer_id = dgsCustomerDeactivationRequest.customer_id
            };

            // Path for deactivation; the rest of the method matches the activation flow step for
            // step.
            _endPointName = $"digitalgold/customer/deactivate";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // A malformed response throws here before the log write.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<DGSCustomerDeactivationEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Writes the log row for the deactivation exchange with the caller's tenant and user
            // ids.
            await ThirdParty.SaveLogAsync(dgsCustomerDeactivationRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, dgsCustomerDeactivationRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// DGSCustomerUpdateProfile record from the third-party API
        /// </summary>
        /// <param name="dgsCustomerUpdateProfileRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<DGSCustomerUpdateProfileEntities?> GetDGSCustomerUpdateProfileAsync(DGSCustomerUpdateProfileRequest dgsCustomerUpdateProfileRequest, CancellationToken cancellationToken)
        {
            // Unlike create, the update body carries customer_id and the two address ids
            // (billing_address_id and delivery_address_id), which tell the remote side which
            // customer and address records to change.
            var requestBody = new
            {
                customer_id = dgsCustomerUpdateProfileRequest.customer_id,
                mobile = dgsCustomerUpdateProfileRequest.mobile,
                name = dgsCustomerUpdateProfileRequest.name,
                email = dgsCustomerUpdateProfileRequest.email,
                pan_number = dgsCustomerUpdateProfileRequest.pan_number,
                billing_address_id = dgsCustomerUpdateProfileRequest.billing_address_id,
                billing_address_line1 = dgsCustomerUpdateProfileRequest.billing_address_line1,
                billing_address_line2 = dgsCustomerUpdateProfileRequest.billing_address_line2,
                billing_city = dgsCustomerUpdateProfileRequest.billing_city,
                billing_state = dgsCustomerUpdateProfileRequest.billing_state,
                billing_statecode = dgsCustomerUpdateProfileRequest.billing_statecode,
                billing_zip = dgsCustomerUpdateProfileRequest.billing_zip,
                billing_country = dgsCustomerUpdateProfileRequest.billing_country,
                billing_mobile = dgsCustomerUpdateProfileRequest.billing_mobile,
                delivery_address_id = dgsCustomerUpdateProfileRequest.delivery_address_id,
                delivery_address_line1 = dgsCustomerUpdateProfileRequest.delivery_address_line1,
                delivery_address_line2 = dgsCustomerUpdateProfileRequest.delivery_address_line2,
                delivery_city = dgsCustomerUpdateProfileRequest.delivery_city,
                delivery_state = dgsCustomerUpdateProfileRequest.delivery_state,
                delivery_statecode = dgsCustomerUpdateProfileRequest.delivery_statecode,
                delivery_zip = dgsCustomerUpdateProfileRequest.delivery_zip,
                delivery_country = dgsCustomerUpdateProfileRequest.delivery_country,
                delivery_mobile = dgsCustomerUpdateProfileRequest.delivery_mobile
            };

            // Relative path for the profile update.
            _endPointName = $"digitalgold/customer/update";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Deserialized into the update entity; the remote JSON decides which fields are
            // filled.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<DGSCustomerUpdateProfileEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Logs the full request, including every address field, as serialized by
            // System.Text.Json above.
            await ThirdParty.SaveLogAsync(dgsCustomerUpdateProfileRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, dgsCustomerUpdateProfileRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }
        #endregion DGS Customer

        #region DGS Trade
        /// <summary>
        /// BuyGoldSilverGetQuotation record from the third-party API
        /// </summary>
        /// <param name="buyGoldSilverGetQuotationRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BuyGoldSilverGetQuotationEntities?> GetBuyGoldSilverGetQuotationAsync(BuyGoldSilverGetQuotationRequest buyGoldSilverGetQuotationRequest, CancellationToken cancellationToken)
        {
            // A buy quote is priced by amount or by quantity; calculation_type is sent with both
            // values and the remote side decides which one to use. metal_type selects the metal.
            var requestBody = new
            {
                customer_id = buyGoldSilverGetQuotationRequest.customer_id,
                calculation_type = buyGoldSilverGetQuotationRequest.calculation_type,
                amount = buyGoldSilverGetQuotationRequest.amount,
                quantity = buyGoldSilverGetQuotationRequest.quantity,
                metal_type = buyGoldSilverGetQuotationRequest.metal_type
            };

            // Path for a buy quotation; the quote_id it returns is what validate, send-OTP and
            // execute calls pass back.
            _endPointName = $"digitalgold/trade/quotebuy";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // A malformed response throws here and the log call below is skipped.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<BuyGoldSilverGetQuotationEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Logged like the other calls; unlike the sell quotation, no transaction log row is
            // written for a buy quote.
            await ThirdParty.SaveLogAsync(buyGoldSilverGetQuotationRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, buyGoldSilverGetQuotationRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// BuyGoldSilverValidateQuote record from the third-party API
        /// </summary>
        /// <param name="buyGoldSilverValidateQuoteRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BuyGoldSilverValidateQuoteEntities?> GetBuyGoldSilverValidateQuoteAsync(BuyGoldSilverValidateQuoteRequest buyGoldSilverValidateQuoteRequest, CancellationToken cancellationToken)
        {
            // Validation sends the quote_id with the customer and billing address ids, tying a
            // quote to the address it will be billed to.
            var requestBody = new
            {
                customer_id = buyGoldSilverValidateQuoteRequest.customer_id,
                billing_address_id = buyGoldSilverValidateQuoteRequest.billing_address_id,
                quote_id = buyGoldSilverValidateQuoteRequest.quote_id
            };

            // Path for validating a buy quote.
            _endPointName = $"digitalgold/trade/validate_quote";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();
            // Deserialized straight from the body read on the previous line.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<BuyGoldSilverValidateQuoteEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Writes the log row for the validation exchange.
            await ThirdParty.SaveLogAsync(buyGoldSilverValidateQuoteRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, buyGoldSilverValidateQuoteRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// BuyGoldSilverSendOTP record from the third-party API
        /// </summary>
        /// <param name="buyGoldSilverSendOTPRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BuyGoldSilverSendOTPEntities?> GetBuyGoldSilverSendOTPAsync(BuyGoldSilverSendOTPRequest buyGoldSilverSendOTPRequest, CancellationToken cancellationToken)
        {
            // refid is sent here for the first time in the buy flow; the execute and status calls
            // send a refid too, so the caller is expected to reuse the same value across them.
            var requestBody = new
            {
                refid = buyGoldSilverSendOTPRequest.refid,
                customer_id = buyGoldSilverSendOTPRequest.customer_id,
                billing_address_id = buyGoldSilverSendOTPRequest.billing_address_id,
                quote_id = buyGoldSilverSendOTPRequest.quote_id
            };

            // Path for requesting an OTP for the pending trade.
            _endPointName = $"digitalgold/trade/send_otp";

            // Posts the OTP request; the response body is read right after on the next line.
            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);
            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Deserialized into the OTP entity type.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<BuyGoldSilverSendOTPEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // The serialized request stored in the log includes refid and quote_id, which lets a
            // later execute call be matched to this one in the logs.
            await ThirdParty.SaveLogAsync(buyGoldSilverSendOTPRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, buyGoldSilverSendOTPRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// BuyGoldSilverBuyExecute record from the third-party API
        /// </summary>
        /// <param name="buyGoldSilverBuyExecuteRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BuyGoldSilverBuyExecuteEntities?> GetBuyGoldSilverBuyExecuteAsync(BuyGoldSilverBuyExecuteRequest buyGoldSilverBuyExecuteRequest, CancellationToken cancellationToken)
        {
            // Execute sends the OTP and stateresp along with the same refid, quote_id, customer
            // and billing address ids used in the earlier buy steps.
            var requestBody = new
            {
                refid = buyGoldSilverBuyExecuteRequest.refid,
                billing_address_id = buyGoldSilverBuyExecuteRequest.billing_address_id,
                customer_id = buyGoldSilverBuyExecuteRequest.customer_id,
                quote_id = buyGoldSilverBuyExecuteRequest.quote_id,
                stateresp = buyGoldSilverBuyExecuteRequest.stateresp,
                otp = buyGoldSilverBuyExecuteRequest.otp
            };

            // Path for executing the buy; as with every other call here, only one HTTP attempt is
            // made, with no retry.
            _endPointName = $"digitalgold/trade/buyexecute";

            // Posts the execute request; the response is read on the next line.
            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);
            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // A malformed response throws here, and then this execute exchange is not logged.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<BuyGoldSilverBuyExecuteEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // The log body is the System.Text.Json serialization of the anonymous object above, so
            // the submitted OTP is written into the stored request text.
            await ThirdParty.SaveLogAsync(buyGoldSilverBuyExecuteRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, buyGoldSilverBuyExecuteRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// BuyGoldSilverTransactionStatus record from the third-party API
        /// </summary>
        /// <param name="buyGoldSilverTransactionStatusRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BuyGoldSilverTransactionStatusEntities?> GetBuyGoldSilverTransactionStatusAsync(BuyGoldSilverTransactionStatusRequest buyGoldSilverTransactionStatusRequest, CancellationToken cancellationToken)
        {

            // The status lookup sends only refid, the same reference passed to send-OTP and
            // execute.
            var requestBody = new
            {
                refid = buyGoldSilverTransactionStatusRequest.refid
            };

            // Path for checking a trade's status.
            _endPointName = $"digitalgold/trade/status";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Deserialized into the status entity; no status interpretation happens here.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<BuyGoldSilverTransactionStatusEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Each status poll writes its own log row.
            await ThirdParty.SaveLogAsync(buyGoldSilverTransactionStatusRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, buyGoldSilverTransactionStatusRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// SellGoldSilverSellQuotation record from the third-party API
        /// </summary>
        /// <param name="sellGoldSilverSellQuotationRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<SellGoldSilverSellQuotationEntities?> GetSellGoldSilverSellQuotationAsync(SellGoldSilverSellQuotationRequest sellGoldSilverSellQuotationRequest, CancellationToken cancellationToken)
        {
            // Mirrors the buy quotation body, with the same calculation_type, amount, quantity and
            // metal_type fields.
            var requestBody = new
            {
                customer_id = sellGoldSilverSellQuotationRequest.customer_id,
                calculation_type = sellGoldSilverSellQuotationRequest.calculation_type,
                quantity = sellGoldSilverSellQuotationRequest.quantity,
                amount = sellGoldSilverSellQuotationRequest.amount,
                metal_type = sellGoldSilverSellQuotationRequest.metal_type
            };

            // Path for the sell quotation; it is also used below to build the full API name.
            _endPointName = $"digitalgold/trade/quotesell";
            // Plain concatenation with no separator added: if _apiLink is "X/", APIName becomes
            // "X/digitalgold/trade/quotesell", and if the trailing slash is missing the two parts
            // run together. APIName is only passed to the transaction log.
            var APIName = _apiLink + _endPointName;

            // The HTTP helper receives the base link and the path separately, not the APIName
            // built above.
            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // A malformed response throws here, before both the API log and the transaction log.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<SellGoldSilverSellQuotationEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // The first of two writes for this call: the usual API log row.
            await ThirdParty.SaveLogAsync(sellGoldSilverSellQuotationRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, sellGoldSilverSellQuotationRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            // The transaction type is set just before use; because _txnType is an instance field,
            // its value stays set after this method returns.
            _txnType = TransactionEnums.MMTC_GOLD;
            // The second write, unique to this method: it records the transaction with userId,
            // tenantId, refId, customer_id, amount, both bodies and the response, and is given
            // both the API log and the save-transaction stored procedure names. It reads refId,
            // not the lowercase refid used by the execute requests.
            await ThirdParty.SaveTransactionLogAsync(sellGoldSilverSellQuotationRequest.userId, sellGoldSilverSellQuotationRequest.tenantId,
            _txnType, sellGoldSilverSellQuotationRequest.refId, _endPointName, APIName, sellGoldSilverSellQuotationRequest.customer_id,
            sellGoldSilverSellQuotationRequest.amount, requestBodyString, responseBody, httpResponse,
            cancellationToken, _dbConnection, _insertAPILogSP, _saveTxnSP);

            return result;
        }

        /// <summary>
        /// SellGoldSilverSellExecute record from the third-party API
        /// </summary>
        /// <param name="sellGoldSilverSellExecuteRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<SellGoldSilverSellExecuteEntities?> GetSellGoldSilverSellExecuteAsync(SellGoldSilverSellExecuteRequest sellGoldSilverSellExecuteRequest, CancellationToken cancellationToken)
        {
            // Same fields as the buy execute call, including the OTP and stateresp.
            var requestBody = new
            {
                refid = sellGoldSilverSellExecuteRequest.refid,
                billing_address_id = sellGoldSilverSellExecuteRequest.billing_address_id,
                customer_id = sellGoldSilverSellExecuteRequest.customer_id,
                quote_id = sellGoldSilverSellExecuteRequest.quote_id,
                stateresp = sellGoldSilverSellExecuteRequest.stateresp,
                otp = sellGoldSilverSellExecuteRequest.otp
            };

            // Path for executing a sell; unlike the sell quotation, this method writes only the
            // API log.
            _endPointName = $"digitalgold/trade/sellexecute";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Deserialized into the sell execute entity.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<SellGoldSilverSellExecuteEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Writes the API log row for the sell execution.
            await ThirdParty.SaveLogAsync(sellGoldSilverSellExecuteRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, sellGoldSilverSellExecuteRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }
        #endregion DGS Trade

        #region Gold Silver Address
        /// <summary>
        /// GoldSilverAddressListing record from the third-party API
        /// </summary>
        /// <param name="addrGoldSilverAddressListingRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<GoldSilverAddressListingEntities?> GetGoldSilverAddressListingAsync(GoldSilverAddressListingRequest addrGoldSilverAddressListingRequest, CancellationToken cancellationToken)
        {
            // Listing needs only the remote customer_id.
            var requestBody = new
            {
                customer_id = addrGoldSilverAddressListingRequest.customer_id
            };

            // Path for listing addresses.
            _endPointName = $"digitalgold/address/list";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Deserialized into the listing entity; how many addresses come back depends only on
            // the remote response.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<GoldSilverAddressListingEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Writes the log row for the listing call.
            await ThirdParty.SaveLogAsync(addrGoldSilverAddressListingRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, addrGoldSilverAddressListingRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// GoldSilverAddAddress record from the third-party API
        /// </summary>
        /// <param name="addrGoldSilverAddAddressRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<GoldSilverAddAddressEntities?> GetGoldSilverAddAddressAsync(GoldSilverAddAddressRequest addrGoldSilverAddAddressRequest, CancellationToken cancellationToken)
        {
            // Sends one address with its type field; no id is sent, so the remote side assigns
            // one, whereas update sends id and delete sends only id.
            var requestBody = new
            {
                customer_id = addrGoldSilverAddAddressRequest.customer_id,
                mobile = addrGoldSilverAddAddressRequest.mobile,
                name = addrGoldSilverAddAddressRequest.name,
                type = addrGoldSilverAddAddressRequest.type,
                line1 = addrGoldSilverAddAddressRequest.line1,
                line2 = addrGoldSilverAddAddressRequest.line2,
                state = addrGoldSilverAddAddressRequest.state,
                statecode = addrGoldSilverAddAddressRequest.statecode,
                city = addrGoldSilverAddAddressRequest.city,
                zip = addrGoldSilverAddAddressRequest.zip,
                country = addrGoldSilverAddAddressRequest.country
            };

            // Path for adding an address.
            _endPointName = $"digitalgold/address/add";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // A malformed response throws here and skips the log.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<GoldSilverAddAddressEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Writes the log row for the add call.
            await ThirdParty.SaveLogAsync(addrGoldSilverAddAddressRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, addrGoldSilverAddAddressRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// GoldSilverUpdateAddress record from the third-party API
        /// </summary>
        /// <param name="addrGoldSilverUpdateAddressRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<GoldSilverUpdateAddressEntities?> GetGoldSilverUpdateAddressAsync(GoldSilverUpdateAddressRequest addrGoldSilverUpdateAddressRequest, CancellationToken cancellationToken)
        {
            // The update body differs from the add body only by the leading id, which names the
            // address to replace.
            var requestBody = new
            {
                id = addrGoldSilverUpdateAddressRequest.id,
                customer_id = addrGoldSilverUpdateAddressRequest.customer_id,
                mobile = addrGoldSilverUpdateAddressRequest.mobile,
                name = addrGoldSilverUpdateAddressRequest.name,
                type = addrGoldSilverUpdateAddressRequest.type,
                line1 = addrGoldSilverUpdateAddressRequest.line1,
                line2 = addrGoldSilverUpdateAddressRequest.line2,
                state = addrGoldSilverUpdateAddressRequest.state,
                statecode = addrGoldSilverUpdateAddressRequest.statecode,
                city = addrGoldSilverUpdateAddressRequest.city,
                zip = addrGoldSilverUpdateAddressRequest.zip,
                country = addrGoldSilverUpdateAddressRequest.country
            };

            // Path for updating an address.
            _endPointName = $"digitalgold/address/update";

            // Posts the update; the body is read on the next line.
            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);
            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Deserialized into the update entity.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<GoldSilverUpdateAddressEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Writes the log row for the update call.
            await ThirdParty.SaveLogAsync(addrGoldSilverUpdateAddressRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, addrGoldSilverUpdateAddressRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }

        /// <summary>
        /// GoldSilverDeleteAddress record from the third-party API
        /// </summary>
        /// <param name="addrGoldSilverDeleteAddressRequest"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<GoldSilverDeleteAddressEntities?> GetGoldSilverDeleteAddressAsync(GoldSilverDeleteAddressRequest addrGoldSilverDeleteAddressRequest, CancellationToken cancellationToken)
        {
            // Deletion sends only the address id, not the customer_id.
            var requestBody = new
            {
                id = addrGoldSilverDeleteAddressRequest.id
            };

            // Path for deleting an address.
            _endPointName = $"digitalgold/address/delete";

            var httpResponse = await ThirdParty.ThirdPartyResponse(requestBody, _endPointName, cancellationToken, _apiLink);

            var responseBody = await httpResponse.Content.ReadAsStringAsync();

            // Deserialized into the delete entity; the method makes no judgement of success and
            // returns whatever the remote JSON holds.
            var result = Newtonsoft.Json.JsonConvert.DeserializeObject<GoldSilverDeleteAddressEntities>(responseBody);

            var requestBodyString = JsonSerializer.Serialize(requestBody);

            // Writes the log row for the delete call, after which the entity is returned.
            await ThirdParty.SaveLogAsync(addrGoldSilverDeleteAddressRequest.tenantId, _endPointName, _apiLink,
            requestBodyString, responseBody, httpResponse, addrGoldSilverDeleteAddressRequest.userId, cancellationToken,
            _dbConnection, _insertAPILogSP);

            return result;
        }
        #endregion Gold Silver Address
    }
}
