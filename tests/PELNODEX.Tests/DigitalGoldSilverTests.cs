/*
 * Tests the /api/DigitalGoldSilver actions: customer profile, creation, balance, activation and
 * deactivation, profile update, buy and sell quotes with validation, OTP and execution, and
 * address listing and changes. Most tests check that the answer echoes what was sent. A few also
 * read APILogs through Logged or read the Transactions table. The last test runs its own
 * HttpListener as the provider, answering one call with 401, and checks that the API stores a
 * failed transaction and passes on the provider's message.
 */
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc.Testing;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class DigitalGoldSilverTests(ApiFactory api)
    {
        /// <summary>
        /// Static, so every test in the class shares one customer id: "C" plus a random ten-digit
        /// number starting with 9.
        /// </summary>
        private static readonly string Customer = "C" + Random.Shared.NextInt64(9_000_000_000, 9_999_999_999);

        /// <summary>
        /// Ten random hex characters in upper case, for example "Q" followed by ten of them.
        /// </summary>
        private static string Fresh(string prefix) => prefix + Guid.NewGuid().ToString("N")[..10].ToUpperInvariant();

        /// <summary>
        /// Takes any factory so the last test can post to its reconfigured host. It asserts 200
        /// even for answers whose body status is false.
        /// </summary>
        private static async Task<JsonNode> Post(WebApplicationFactory<Program> app, string action, object body)
        {
            var response = await app.CreateClient().PostAsJsonAsync("/api/DigitalGoldSilver/" + action, body);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JsonNode.Parse(await response.Content.ReadAsStringAsync());
        }

        private Task<JsonNode> Post(string action, object body) => Post(api, action, body);

        /// <summary>
        /// Counts log rows for the endpoint whose request holds the value as a quoted string,
        /// limited to tenant 1 and to CreatedBy equal to the user id as text.
        /// </summary>
        private static async Task<long> Logged(string endpoint, string value, int userId) => Convert.ToInt64(await ApiFactory.Scalar(
            "SELECT COUNT(*) FROM APILogs WHERE Endpoint = @endpoint AND Request LIKE @value AND TenantID = 1 AND CreatedBy = @userId",
            new { endpoint, value = $"%\"{value}\"%", userId = userId.ToString() }));

        [Fact]
        public async Task CustomerGetprofile_answers_the_customer_of_the_mobile()
        {
            var mobile = Random.Shared.NextInt64(7_000_000_000, 7_999_999_999).ToString();
            var answer = await Post("DigitalGoldSilverCustomerGetprofile", new { mobile, tenantId = 1, userId = 1 });
            // The answer must build customer_id as "C" plus the mobile and echo the mobile in the
            // billing address.
            Assert.Equal("C" + mobile, (string)answer["data"]["customer_id"]);
            Assert.Equal(mobile, (string)answer["data"]["billing_address"]["mobile"]);
        }

        [Fact]
        public async Task CustomerCreate_answers_the_new_customer()
        {
            var name = Fresh("Asha ");
            var answer = await Post("DigitalGoldSilverCustomerCreate", new
            {
                mobile = "9812345670", name, email = "asha@sample.example", billing_city = "Pune", delivery_city = "Mumbai", tenantId = 1, userId = 1
            });
            // The fixed mobile 9812345670 must come back as customer_id "C9812345670".
            Assert.Equal("C9812345670", (string)answer["data"]["customer_id"]);
            Assert.Equal(name, (string)answer["data"]["name"]);
        }

        [Fact]
        public async Task CustomerBalanceGet_answers_the_balances_of_the_customer()
        {
            var answer = await Post("DigitalGoldSilverCustomerBalanceGet", new { customer_id = Customer, tenantId = 1, userId = 1 });
            Assert.Equal(Customer, (string)answer["data"]["customer_id"]);
        }

        [Theory]
        [InlineData("DigitalGoldSilverCustomerActivation")]
        [InlineData("DigitalGoldSilverCustomerDeactivation")]
        public async Task Customer_activation_and_deactivation_answer_the_customer(string action)
        {
            var answer = await Post(action, new { customer_id = Customer, tenantId = 1, userId = 1 });
            Assert.True((bool)answer["status"]);
            Assert.Equal(Customer, (string)answer["data"]["customer_id"]);
        }

        [Fact]
        public async Task CustomerUpdateProfile_answers_the_updated_addresses()
        {
            var answer = await Post("DGSCustomerUpdateProfile", new
            {
                customer_id = Customer, name = "Asha Rao", billing_address_id = "11", billing_city = "Pune",
                delivery_address_id = "12", delivery_city = "Nagpur", tenantId = 1, userId = 1
            });
            Assert.Equal("11", (string)answer["data"]["billing_address"]["id"]);
            Assert.Equal("Nagpur", (string)answer["data"]["delivery_address"]["city"]);
        }

        [Fact]
        public async Task BuyGetQuotation_quotes_the_amount_asked()
        {
            var answer = await Post("BuyGoldSilverGetQuotation", new
            {
                customer_id = Customer, calculation_type = "A", amount = 12000m, metal_type = "gold", tenantId = 1, userId = 1
            });
            // An amount of 12000 for gold must come back as quantity 2 with a quote id starting
            // with "Q".
            Assert.Equal(12000m, (decimal)answer["data"]["amount"]);
            Assert.Equal(2m, (decimal)answer["data"]["quantity"]);
            Assert.StartsWith("Q", (string)answer["data"]["quote_id"]);
        }

        [Fact]
        public async Task BuyValidateQuote_sends_the_quote_and_answers_success()
        {
            var quote = Fresh("Q");
            var answer = await Post("BuyGoldSilverValidateQuote", new { customer_id = Customer, billing_address_id = "11", quote_id = quote, tenantId = 1, userId = 3 });
            Assert.True((bool)answer["status"]);
            // The request is sent as user 3, so Logged filters on CreatedBy "3".
            Assert.Equal(1, await Logged("digitalgold/trade/validate_quote", quote, 3));
        }

        [Fact]
        public async Task BuySendOTP_answers_the_quote_and_a_state()
        {
            var quote = Fresh("Q");
            var answer = await Post("BuyGoldSilverSendOTP", new { refid = Fresh("R"), customer_id = Customer, billing_address_id = "11", quote_id = quote, tenantId = 1, userId = 1 });
            Assert.Equal(quote, (string)answer["data"]["quote_id"]);
            // The answer echoes the quote and adds a state value starting with "ST", which the
            // execute calls later send back as stateresp.
            Assert.StartsWith("ST", (string)answer["data"]["stateresp"]);
        }

        [Theory]
        [InlineData("BuyGoldSilverBuyExecute")]
        [InlineData("SellGoldSilverSellExecute")]
        public async Task Buy_and_sell_execute_answer_the_refid_and_quote(string action)
        {
            var (refid, quote) = (Fresh("R"), Fresh("Q"));
            var answer = await Post(action, new
            {
                refid, billing_address_id = "11", customer_id = Customer, quote_id = quote, stateresp = "ST1", otp = "123456", tenantId = 1, userId = 1
            });
            Assert.Equal(refid, (string)answer["data"]["refid"]);
            Assert.Equal(quote, (string)answer["data"]["quote_id"]);
        }

        [Fact]
        public async Task BuyTransactionStatus_answers_the_refid()
        {
            var refid = Fresh("R");
            var answer = await Post("BuyGoldSilverTransactionStatus", new { refid, tenantId = 1, userId = 1 });
            Assert.Equal(refid, (string)answer["data"]["refid"]);
        }

        [Fact]
        public async Task SellQuotation_quotes_and_records_the_transaction()
        {
            var refId = Fresh("SQ");
            var answer = await Post("SellGoldSilverSellQuotation", new
            {
                customer_id = Customer, calculation_type = "A", amount = 300m, metal_type = "silver", refId, tenantId = 1, userId = 1
            });
            // An amount of 300 for silver must come back as quantity 4. The Transactions row holds
            // user 1, type 16, the customer id as canumber, the amount with two decimals and
            // Success.
            Assert.Equal(4m, (decimal)answer["data"]["quantity"]);
            Assert.Equal($"1|16|{Customer}|300.00|Success", await ApiFactory.Scalar(
                "SELECT CONCAT(UserID, '|', TransactionType, '|', canumber, '|', Amount, '|', Status) FROM Transactions WHERE ReferenceID = @refId", new { refId }));
        }

        [Fact]
        public async Task AddressListing_answers_the_customers_addresses()
        {
            var answer = await Post("GoldSilverAddressListing", new { customer_id = Customer, tenantId = 1, userId = 1 });
            Assert.Equal(Customer, (string)answer["data"]["billing_address"][0]["customer_id"]);
            Assert.Equal("delivery", (string)answer["data"]["delivery_address"][0]["type"]);
        }

        [Theory]
        [InlineData("GoldSilverAddAddress", null)]
        [InlineData("GoldSilverUpdateAddress", "77")]
        public async Task Add_and_update_address_answer_the_address(string action, string id)
        {
            var line1 = Fresh("House ");
            var answer = await Post(action, new { id, customer_id = Customer, name = "Asha", type = "billing", line1, city = "Pune", tenantId = 1, userId = 1 });
            Assert.Equal(line1, (string)answer["data"]["line1"]);
            Assert.False(string.IsNullOrEmpty((string)answer["data"]["id"]));
            // Adding sends a null id, so only a non-empty id is required. Updating must echo the
            // id sent, "77".
            Assert.True(id == null || id == (string)answer["data"]["id"]);
        }

        [Fact]
        public async Task DeleteAddress_sends_the_id_and_answers_success()
        {
            // A random six-digit id sent as user 2 lets Logged find exactly this deletion.
            var id = Random.Shared.Next(100_000, 999_999).ToString();
            var answer = await Post("GoldSilverDeleteAddress", new { id, tenantId = 1, userId = 2 });
            Assert.True((bool)answer["status"]);
            Assert.Equal(1, await Logged("digitalgold/address/delete", id, 2));
        }

        [Fact]
        public async Task SellQuotation_records_a_failed_transaction_when_the_provider_refuses()
        {
            // Binding port 0 lets the system pick a free port. Stopping the probe releases it so
            // the HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var provider = new HttpListener();
            provider.Prefixes.Add($"http://127.0.0.1:{port}/");
            provider.Start();
            // Serves exactly one request, answering 401 with a JSON body whose status is false and
            // whose message is "Token refused".
            var refusing = Task.Run(async () =>
            {
                var context = await provider.GetContextAsync();
                context.Response.StatusCode = 401;
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes("{\"status\":false,\"response_code\":0,\"message\":\"Token refused\"}"));
                context.Response.Close();
            });
            using var app = api.WithSetting("ThirdPartyEndpoints:APILink", $"http://127.0.0.1:{port}/");
            var refId = Fresh("SQ");

            // The API still answers HTTP 200 and reports the refusal in its body.
            var answer = await Post(app, "SellGoldSilverSellQuotation", new { customer_id = Customer, calculation_type = "A", amount = 75m, metal_type = "silver", refId, tenantId = 1, userId = 1 });

            // Awaiting the listener task makes sure the provider call really reached it before the
            // answer is checked.
            await refusing;
            Assert.False((bool)answer["status"]);
            Assert.Equal("Token refused", (string)answer["message"]);
            // The sell quotation must be recorded in Transactions with the status 'Failed'.
            Assert.Equal("Failed", await ApiFactory.Scalar("SELECT Status FROM Transactions WHERE ReferenceID = @refId", new { refId }));
        }
    }
}
