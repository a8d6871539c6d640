/*
 * Integration tests that post wallet, cash-management and balance requests to the API's Wallet
 * routes through the injected ApiFactory, then check the JSON answers. Most tests build a unique
 * reference with Fresh, so the echoed value and any APILogs row can only come from that test's own
 * call. LogRows counts matching log rows through ApiFactory.Scalar, so a logging test passes only
 * when exactly one row holds its request text. The first nine tests post anonymous objects and
 * parse the raw body; the last three send typed requests through api.Send.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using PELNODEX.Contract.Requests.Wallet;

namespace PELNODEX.Tests
{
    /// <summary>
    /// Test classes in the same xUnit collection run one after another rather than in parallel.
    /// </summary>
    [Collection("api")]
    public class WalletTests(ApiFactory api)
    {
        /// <summary>
        /// Keeps the first 10 hex digits of a dash-free Guid, so Fresh("RF") gives "RF" plus 10 hex
        /// characters, 12 in all, which is unlikely to match an earlier run's log rows.
        /// </summary>
        private static string Fresh(string prefix) => prefix + Guid.NewGuid().ToString("N")[..10];

        /// <summary>
        /// Each call creates a new client and prefixes the route with /api/Wallet/.
        /// </summary>
        private async Task<JsonNode> Post(string route, object body)
        {
            var response = await api.CreateClient().PostAsJsonAsync("/api/Wallet/" + route, body);
            // Checking for 200 first means a failed call is reported as a status mismatch rather
            // than as a JSON parse error.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JsonNode.Parse(await response.Content.ReadAsStringAsync());
        }

        /// <summary>API log rows for the provider path, user and tenant whose logged request holds the text.</summary>
        internal static async Task<long> LogRows(string endpoint, int userId, int tenantId, string requestHolds) =>
            Convert.ToInt64(await ApiFactory.Scalar(
                "SELECT COUNT(*) FROM APILogs WHERE Endpoint = @endpoint AND CreatedBy = @userId AND TenantID = @tenantId AND Request LIKE @like",
                new { endpoint, userId = userId.ToString(), tenantId, like = "%" + requestHolds + "%" }));

        [Fact]
        public async Task WalletMoneyAgentRegistration_sends_the_agent_and_logs_it()
        {
            var merchant = Fresh("M");
            var answer = await Post("WalletMoneyAgentRegistration", new
            {
                TenantId = 1, UserId = 1, merchant_code = merchant, name = "Asha Rao", mobile = "9800000011", email = "asha@example.org",
                pan_number = "ABCDE1234F", firmname = "Asha Mobile Point", address = "MG Road", pincode = "411001", state = "Maharashtra"
            });

            Assert.True((bool)answer["status"]);
            // The log endpoint is the provider path, not the API route, and the fragment matches
            // JSON serialized with no space after the colon.
            Assert.Equal(1, await LogRows("wallet-money/agent/add", 1, 1, $"\"merchant_code\":\"{merchant}\""));
        }

        [Fact]
        public async Task WalletMoneyGenerateURL_answers_with_the_request_data()
        {
            var refid = Fresh("R");
            var answer = await Post("WalletMoneyGenerateURL",
                new { TenantId = 1, UserId = 1, merchant_code = "M100", refid, redirect_url = "https://shop.example/back" });

            Assert.Equal(refid, (string)answer["data"]["refid"]);
            Assert.Equal("https://shop.example/back", (string)answer["data"]["redirect_url"]);
            Assert.Equal(1, await LogRows("wallet-money/agent/generate_url", 1, 1, $"\"refid\":\"{refid}\""));
        }

        [Fact]
        public async Task WalletMoneyFundTransferStatus_answers_with_the_reference()
        {
            var referenceid = Fresh("F");
            var answer = await Post("WalletMoneyFundTransferStatus", new { TenantId = 1, UserId = 1, referenceid, merchant_code = "M100" });

            Assert.Equal(referenceid, (string)answer["data"]["referenceid"]);
        }

        [Fact]
        public async Task WalletMoneyWalletLoadStatus_answers_with_the_refid()
        {
            var refid = Fresh("L");
            var answer = await Post("WalletMoneyWalletLoadStatus", new { TenantId = 1, UserId = 1, refid, merchant_code = "M100" });

            Assert.Equal(refid, (string)answer["data"]["refid"]);
        }

        [Fact]
        public async Task WalletRefundTransaction_answers_with_the_reference()
        {
            var referenceid = Fresh("RF");
            var answer = await Post("WalletRefundTransaction", new { TenantId = 1, UserId = 1, merchant_code = "M100", referenceid });

            Assert.Equal(referenceid, (string)answer["data"]["referenceid"]);
        }

        [Fact]
        public async Task WalletRefundVerifyOtp_sends_the_otp_and_logs_it()
        {
            var stateresp = Fresh("ST");
            var answer = await Post("WalletRefundVerifyOtp",
                new { TenantId = 1, UserId = 2, referenceid = Fresh("RF"), merchant_code = "M100", otp = "482913", stateresp });

            Assert.True((bool)answer["status"]);
            // UserId 2 makes LogRows filter on CreatedBy "2", and the fragment needs otp and
            // stateresp to appear next to each other in that order in the logged request.
            Assert.Equal(1, await LogRows("wallet-money/transact/refund/verify_otp", 2, 1, $"\"otp\":\"482913\",\"stateresp\":\"{stateresp}\""));
        }

        [Fact]
        public async Task AirtelCMSGenerateUrl_answers_with_a_link_for_the_refid()
        {
            var refid = Fresh("A");
            var answer = await Post("AirtelCMSGenerateUrl", new { TenantId = 1, UserId = 1, refid, latitude = "18.52", longitude = "73.85" });

            Assert.Equal(1, (int)answer["responsecode"]);
            // Only the tail of the link is checked, so the host and scheme in front of
            // /cms/airtel/ may vary.
            Assert.EndsWith("/cms/airtel/" + refid, (string)answer["redirectionurl"]);
        }

        [Fact]
        public async Task AirtelCMSTransactionEnquiry_answers_with_the_refid()
        {
            var refid = Fresh("A");
            var answer = await Post("AirtelCMSTransactionEnquiry", new { TenantId = 1, UserId = 1, refid });

            Assert.Equal(refid, (string)answer["data"]["refid"]);
        }

        [Fact]
        public async Task MainBalance_CreditBalance_returns_the_provider_json_raw()
        {
            var body = Fresh("B");
            // The route is URL-encoded, with %20 standing for the spaces in "Main Balance(Credit
            // Balance)".
            var response = await api.CreateClient().PostAsJsonAsync("/api/Wallet/Main%20Balance(Credit%20Balance)",
                new { userId = 1, tenantId = 1, body });

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // Only the media type is compared, so a charset parameter on the header does not fail
            // the test.
            Assert.Equal("application/json", response.Content.Headers.ContentType?.MediaType);
            var answer = JsonNode.Parse(await response.Content.ReadAsStringAsync());
            Assert.Equal(body, (string)answer["body"]);
            // The balance is compared as text, so it must be formatted with exactly two decimals.
            Assert.Equal("250000.00", (string)answer["cdwallet"]);
        }

        [Fact]
        public async Task DebitBalance_reads_the_cash_balance_and_logs_the_user()
        {
            // Next excludes its upper bound, so the id falls in 100000 to 999999, keeping the
            // user's log count apart from other tests that use user 1 or 2.
            var userId = Random.Shared.Next(100_000, 1_000_000);
            var answer = await api.Send(new DebitBalanceRequest { userId = userId, tenantId = 1 });

            Assert.True(answer.Status);
            Assert.Equal("250000.00", answer.CdWallet);
            // The "{}" fragment matches a logged request that is an empty JSON object.
            Assert.Equal(1, await LogRows("balance/balance/cashbalance", userId, 1, "{}"));
        }

        [Fact]
        public async Task FinoCMSGenerateUrl_answers_with_a_link_for_the_refid()
        {
            var refid = Fresh("FC");
            var answer = await api.Send(new FinoCMSGenerateUrlRequest { TenantId = 1, UserId = 1, refid = refid, latitude = "19.07", longitude = "72.87" });

            Assert.True(answer.status);
            Assert.EndsWith("/cms/fino/" + refid, answer.redirecturl);
        }

        [Fact]
        public async Task FinoCMSStatusEnquiry_answers_with_the_refid()
        {
            var refid = Fresh("FC");
            var answer = await api.Send(new FinoCMSStatusEnquiryRequest { TenantId = 1, UserId = 1, refid = refid });

            Assert.Equal(refid, answer.data.refid);
        }
    }
}
