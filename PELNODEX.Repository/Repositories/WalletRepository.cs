/*
 * Wraps the aggregator's wallet, refund, cash-collection and balance calls, plus a company wallet
 * ledger kept in the database. Every remote method follows the same path. It builds an anonymous
 * payload from the request, stores the relative path in _endPointName and sends it through
 * ThirdParty.ThirdPartyResponse with the configured base link. It then reads the body once as a
 * string, deserializes it with Newtonsoft, serializes the payload with System.Text.Json, and
 * passes request, body, response, tenant and user ids to ThirdParty.SaveLogAsync. The two database
 * methods work as a pair: one sums the ledger's Amount column and the other appends a signed
 * adjustment row to it.
 */
namespace PELNODEX.Repository.Repositories;

using PELNODEX.Contract.Requests.Wallet;
using PELNODEX.Contract.Responses.Common;
using PELNODEX.Repository.Entities;
using PELNODEX.Repository.Interfaces;
using Dapper;
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using JsonSerializer = System.Text.Json.JsonSerializer;

public class WalletRepository : BaseRepository, IWalletRepository
{
    private readonly IDatabaseConnection _dbConnection;
    /// <summary>
    /// Name of the stored procedure handed to SaveLogAsync for every request/response log entry,
    /// read from StoredProcedures:InsertAPILog.
    /// </summary>
    private readonly string _insertAPILogSP;
    private readonly string _apiLink;
    /// <summary>
    /// Relative path of the call in progress. Each method assigns it before sending and reads it
    /// again when logging, so this instance field carries the path across the awaits in between.
    /// </summary>
    private string _endPointName;
    public WalletRepository(IConfiguration configuration, IDatabaseConnection databaseConnection) : base(databaseConnection)
    {
        _dbConnection = databaseConnection;
        // IConfiguration returns null for a missing key, so an absent setting leaves these fields
        // null without any error at construction.
        _apiLink = configuration["ThirdPartyEndpoints:APILink"];
        _insertAPILogSP = configuration["StoredProcedures:InsertAPILog"];
    }

    /// <summary>
    /// This method is used to get Generate URL
    /// </summary>
    public async Task<WalletGenerateURLEntities> GetGenerateURLAsync(GenerateURLRequest generateURLRequest, CancellationToken cancellationToken)
    {
        var payload = new
        {
            merchant_code = generateURLRequest.merchant_code,
            refid = generateURLRequest.refid,
            redirect_url = generateURLRequest.redirect_url
        };
        // The path is relative and goes to ThirdPartyResponse separately from _apiLink. The same
        // pair is later passed to SaveLogAsync.
        _endPointName = "wallet-money/agent/generate_url";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        // The body is read once into a string because it is needed twice: once for deserialization
        // and once for the log entry.
        var responseBody = await response.Content.ReadAsStringAsync();
        // Deserialization runs before logging. A body that is not valid JSON for this type throws
        // here, so SaveLogAsync is not reached for that call. An empty body makes Newtonsoft
        // return null, which is passed on to the caller.
        var generateURLEntities = JsonConvert.DeserializeObject<WalletGenerateURLEntities>(responseBody);

        // The logged request is the anonymous payload serialized by System.Text.Json with its
        // property names unchanged, such as merchant_code and refid.
        var requestJson = JsonSerializer.Serialize(payload);
        // The log is written only after the response body has been read, so it holds both sides of
        // the exchange. Tenant and user ids come from the request object, not from the payload.
        await ThirdParty.SaveLogAsync(generateURLRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, generateURLRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return generateURLEntities;
    }

    /// <summary>
    /// This method is used to get Agent Registration
    /// </summary>
    public async Task<WalletAgentRegistrationEntities> GetAgentRegistrationAsync(AgentRegistrationRequest agentRegistrationRequest, CancellationToken cancellationToken)
    {
        var payload = new
        {
            merchant_code = agentRegistrationRequest.merchant_code,
            name = agentRegistrationRequest.name,
            mobile = agentRegistrationRequest.mobile,
            email = agentRegistrationRequest.email,
            pan_number = agentRegistrationRequest.pan_number,
            firmname = agentRegistrationRequest.firmname,
            address = agentRegistrationRequest.address,
            pincode = agentRegistrationRequest.pincode,
            state = agentRegistrationRequest.state
        };
        // All fields of the request go out flat in one object. The deserialized body is returned
        // unchanged, with no check of its status here.
        _endPointName = "wallet-money/agent/add";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        var agentRegistrationEntities = JsonConvert.DeserializeObject<WalletAgentRegistrationEntities>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(agentRegistrationRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, agentRegistrationRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return agentRegistrationEntities;
    }

    /// <summary>
    /// This method is used to get Fund Transfer Status
    /// </summary>
    public async Task<WalletFundTransferStatusEntities> GetFundTransferStatusAsync(FundTransferStatusRequest fundTransferStatusRequest, CancellationToken cancellationToken)
    {
        var payload = new
        {
            referenceid = fundTransferStatusRequest.referenceid,
            merchant_code = fundTransferStatusRequest.merchant_code
        };
        // This status query sends referenceid, while GetWalletLoadStatusAsync uses the same path
        // with refid.
        _endPointName = "wallet-money/transact/transact/query_status";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        var fundTransferStatusEntities = JsonConvert.DeserializeObject<WalletFundTransferStatusEntities>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(fundTransferStatusRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, fundTransferStatusRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return fundTransferStatusEntities;
    }

    /// <summary>
    /// This method is used to get Wallet Load Status
    /// </summary>
    public async Task<WalletLoadStatusEntities> GetWalletLoadStatusAsync(WalletLoadStatusRequest walletLoadStatusRequest, CancellationToken cancellationToken)
    {
        var payload = new
        {
            refid = walletLoadStatusRequest.refid,
            merchant_code = walletLoadStatusRequest.merchant_code,
        };
        // This is the same path as GetFundTransferStatusAsync. The two differ only in the id key
        // sent and the type the body is read into.
        _endPointName = "wallet-money/transact/transact/query_status";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        var walletLoadStatusEntities = JsonConvert.DeserializeObject<WalletLoadStatusEntities>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(walletLoadStatusRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, walletLoadStatusRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return walletLoadStatusEntities;
    }

    /// <summary>
    /// This method is used to Refund Transaction
    /// </summary>
    public async Task<WalletRefundTransactionEntities> GetRefundTransactionAsync(RefundTransactionRequest refundTransactionRequest, CancellationToken cancellationToken)
    {
        var payload = new
        {
            merchant_code = refundTransactionRequest.merchant_code,
            referenceid = refundTransactionRequest.referenceid,
        };
        // The path is passed with its trailing slash exactly as written.
        _endPointName = "wallet-money/transact/refund/";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        var refundTransactionEntities = JsonConvert.DeserializeObject<WalletRefundTransactionEntities>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(refundTransactionRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, refundTransactionRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return refundTransactionEntities;
    }

    /// <summary>
    /// This method is used to Refund Verify Otp
    /// </summary>
    public async Task<WalletRefundVerifyOtpEntities> GetRefundVerifyOtpAsync(RefundVerifyOtpRequest refundVerifyOtpRequest, CancellationToken cancellationToken)
    {
        // The OTP is sent together with referenceid and stateresp as received from the request,
        // with no transformation.
        var payload = new
        {
            referenceid = refundVerifyOtpRequest.referenceid,
            merchant_code = refundVerifyOtpRequest.merchant_code,
            otp = refundVerifyOtpRequest.otp,
            stateresp = refundVerifyOtpRequest.stateresp,
        };
        _endPointName = "wallet-money/transact/refund/verify_otp";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        var refundVerifyOtpEntities = JsonConvert.DeserializeObject<WalletRefundVerifyOtpEntities>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(refundVerifyOtpRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, refundVerifyOtpRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return refundVerifyOtpEntities;
    }

    /// <summary>
    /// This method is used to AirtelCMS Generate Url
    /// </summary>
    public async Task<AirtelCMSGenerateUrlEntities> GetAirtelCMSGenerateUrlAsync(AirtelCMSGenerateUrlRequest airtelCMSGenerateUrlRequest, CancellationToken cancellationToken)
    {
        // Latitude and longitude are forwarded exactly as given in the request.
        var payload = new
        {
            refid = airtelCMSGenerateUrlRequest.refid,
            latitude = airtelCMSGenerateUrlRequest.latitude,
            longitude = airtelCMSGenerateUrlRequest.longitude
        };
        _endPointName = "airtelcms/V2/airtel/index";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        var airtelCMSGenerateUrlEntities = JsonConvert.DeserializeObject<AirtelCMSGenerateUrlEntities>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(airtelCMSGenerateUrlRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, airtelCMSGenerateUrlRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return airtelCMSGenerateUrlEntities;
    }

    /// <summary>
    /// This method is used to Airtel CMS Transaction Enquiry
    /// </summary>
    public async Task<AirtelCMSTransactionEnquiryEntities> GetAirtelCMSTransactionEnquiryAsync(AirtelCMSTransactionEnquiryRequest airtelCMSTransactionEnquiryRequest, CancellationToken cancellationToken)
    {
        // Only refid is sent, so the enquiry is keyed by that single value.
        var payload = new
        {
            refid = airtelCMSTransactionEnquiryRequest.refid,
        };
        _endPointName = "airtelcms/airtel/status";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        var airtelCMSTransactionEnquiryEntities = JsonConvert.DeserializeObject<AirtelCMSTransactionEnquiryEntities>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(airtelCMSTransactionEnquiryRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, airtelCMSTransactionEnquiryRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return airtelCMSTransactionEnquiryEntities;
    }

    /// <summary>
    /// This method is used to FinoCMS Generate Url
    /// </summary>
    public async Task<FinoCMSGenerateUrlEntities> GetFinoCMSGenerateUrlAsync(FinoCMSGenerateUrlRequest finoCMSGenerateUrlRequest, CancellationToken cancellationToken)
    {
        var payload = new
        {
            refid = finoCMSGenerateUrlRequest.refid,
            latitude = finoCMSGenerateUrlRequest.latitude,
            longitude = finoCMSGenerateUrlRequest.longitude
        };
        _endPointName = "finocms/V2/fino/index";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        var finoCMSGenerateUrlEntities = JsonConvert.DeserializeObject<FinoCMSGenerateUrlEntities>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(finoCMSGenerateUrlRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, finoCMSGenerateUrlRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return finoCMSGenerateUrlEntities;
    }

    /// <summary>
    /// This method is used to Fino CMS Status Enquiry
    /// </summary>
    public async Task<FinoCMSStatusEnquiryEntities> GetFinoCMSStatusEnquiryAsync(FinoCMSStatusEnquiryRequest finoCMSStatusEnquiryRequest, CancellationToken cancellationToken)
    {
        var payload = new
        {
            refid = finoCMSStatusEnquiryRequest.refid,
        };
        _endPointName = "finocms/fino/status";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        var finoCMSStatusEnquiryEntities = JsonConvert.DeserializeObject<FinoCMSStatusEnquiryEntities>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(finoCMSStatusEnquiryRequest.TenantId, _endPointName, _apiLink, requestJson, responseBody, response, finoCMSStatusEnquiryRequest.UserId, cancellationToken, _dbConnection, _insertAPILogSP);
        return finoCMSStatusEnquiryEntities;
    }

    /// <summary>
    /// This method is used to get balance of paysprint Aeps
    /// </summary>
    public async Task<PaysprintBalanceResponse> DebitBalance(int userId, int tenantId, CancellationToken cancellationToken)
    {
        _endPointName = "balance/balance/cashbalance";

        // The empty anonymous object means the call carries no fields, and it is logged as {}.
        var payload = new { };

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();
        // The response is read into PaysprintBalanceResponse. A body that does not fit that type
        // throws before the log write below.
        var balanceResponse = JsonConvert.DeserializeObject<PaysprintBalanceResponse>(responseBody);

        var requestJson = JsonSerializer.Serialize(payload);
        // Unlike the request-based methods, the tenant and user ids arrive as plain arguments.
        await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestJson, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);

        return balanceResponse;
    }

    /// <summary>
    /// This method is used to get balance of paysprint Aeps
    /// </summary>
    public async Task<string> CreditBalance(int userId, int tenantId, string body, CancellationToken cancellationToken)
    {
        // The caller's string is wrapped as a single property named body instead of being sent as
        // the payload itself.
        var payload = new
        {
            body = body,
        };

        _endPointName = "balance/balance/mainbalance";

        var response = await ThirdParty.ThirdPartyResponse(payload, _endPointName, cancellationToken, _apiLink);
        var responseBody = await response.Content.ReadAsStringAsync();

        var requestJson = JsonSerializer.Serialize(payload);
        await ThirdParty.SaveLogAsync(tenantId, _endPointName, _apiLink, requestJson, responseBody, response, userId, cancellationToken, _dbConnection, _insertAPILogSP);

        // The body comes back raw with no deserialization, so parsing is left to the caller. An
        // empty response is returned as an empty string.
        return responseBody;
    }

    /// <summary>
    /// This method is used to get balance of company wallet
    /// </summary>
    public async Task<decimal> GetCompanyWalletBalanceAsync(CancellationToken cancellationToken)
    {
        // A new connection is opened per call and disposed when the method returns.
        using var connection = _dbConnection.CreateConnection();
        // SUM over an empty table yields NULL, and ISNULL turns that into 0, so
        // ExecuteScalarAsync<decimal> always gets a number. Rows from
        // InsertCompanyWalletTransactionAsync carry a signed Amount, so they raise or lower this
        // total by exactly their difference.
        var query = @"SELECT ISNULL(SUM(Amount), 0) FROM CompanyWalletTransaction";
        return await connection.ExecuteScalarAsync<decimal>(query);
    }

    /// <summary>
    /// This method is used to Insert into company wallet transaction
    /// </summary>
    public async Task InsertCompanyWalletTransactionAsync(decimal paysprintBalance, decimal amountDifference, int userId, int tenantId, CancellationToken cancellationToken)
    {
        // The reference uses UTC with one-second resolution. Two syncs within the same second
        // therefore produce identical ReferenceId values.
        var referenceId = $"Sync-{DateTime.UtcNow:yyyyMMddHHmmss}";
        // Only a strictly positive difference counts as Credit. For example, +150 gives Credit,
        // while 0 and −40 both give Debit.
        var transactionType = amountDifference > 0 ? "Credit" : "Debit";
        var purpose = "Wallet Sync Adjustment";
        var currentStatus = "Success";

        var parameters = new DynamicParameters();
        parameters.Add("@ReferenceId", referenceId);
        // The signed difference is stored, not its absolute value, so a Debit row holds a negative
        // Amount. Example: the ledger sums to 1000 and the balance passed in is 1200 with a
        // difference of 200. The row is then Credit 200 with ClosingBalance 1200, and the ledger
        // sum becomes 1200.
        parameters.Add("@Amount", amountDifference);
        parameters.Add("@TransactionType", transactionType);
        parameters.Add("@Purpose", purpose);
        // ClosingBalance records the balance argument as passed in; it is not recomputed from the
        // ledger.
        parameters.Add("@ClosingBalance", paysprintBalance);
        parameters.Add("@CreatedBy", userId);
        parameters.Add("@Status", currentStatus);
        // UtcNow is read a second time here, so CreatedOn can fall slightly after the timestamp
        // embedded in ReferenceId.
        parameters.Add("@CreatedOn", DateTime.UtcNow);
        
        using var connection = _dbConnection.CreateConnection();
        // The procedure name is fixed in code, unlike the log procedure, which comes from
        // configuration. No result or output parameter is read back.
        await connection.ExecuteAsync("[Dev].[sp_AddCompanyWalletTransaction]", parameters, commandType: System.Data.CommandType.StoredProcedure);
    }
}
