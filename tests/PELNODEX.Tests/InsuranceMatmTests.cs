/*
 * Tests the insurance premium fetch, pay and status endpoints and two Fino MATM routes over HTTP,
 * checking the database as well as the reply. Before each payment it records the user's wallet and
 * the CompanyWalletTransaction total. After the call it reads the InsuranceTransaction row by
 * CaNumber, and the commission joined on ReferenceId = TxnID. Comparing balance differences this
 * way covers the success, unreachable-provider and refusing-provider cases. Each test draws its
 * own random CA number, so Row and Commission see only that test's row.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class InsuranceMatmTests(ApiFactory api)
    {
        /// <summary>
        /// "CA" plus a ten-digit number from 1000000000 to 9999999998, since the upper bound is
        /// exclusive.
        /// </summary>
        private static string FreshCa() => "CA" + Random.Shared.NextInt64(1_000_000_000, 9_999_999_999);

        /// <summary>
        /// The same amount appears as text with two decimals (1234.50m gives "1234.50") and as a
        /// number in billnetamount. ad3 and billNumber are both derived from canumber.
        /// </summary>
        private static object Bill(string canumber, int userId, decimal amount) => new
        {
            canumber, mode = "online", amount, ad1 = "asha@example.org", ad2 = "1990-04-12", ad3 = "POL" + canumber,
            latitude = "18.52", longitude = "73.85", tenantId = 1, userId,
            bill_fetch = new
            {
                billNumber = canumber, billAmount = amount.ToString("0.00"), billnetamount = amount, billdate = "01-01-2027",
                acceptPayment = true, acceptPartPay = false, cellNumber = "9800000011", dueFrom = "01/01/2027", dueTo = "31/01/2027"
            }
        };

        /// <summary>
        /// IFNULL turns the SUM of an empty table into 0 instead of NULL, so Convert.ToDecimal
        /// always receives a number. Because the total spans the whole table, tests compare
        /// differences taken around one call.
        /// </summary>
        private static async Task<decimal> Company() =>
            Convert.ToDecimal(await ApiFactory.Scalar("SELECT IFNULL(SUM(Amount), 0) FROM CompanyWalletTransaction"));

        /// <summary>
        /// The column name is placed into the SQL text while canumber is bound as a parameter, so
        /// callers pass fixed column names only.
        /// </summary>
        private static async Task<object> Row(string column, string canumber) =>
            await ApiFactory.Scalar($"SELECT {column} FROM InsuranceTransaction WHERE CaNumber = @canumber", new { canumber });

        /// <summary>
        /// IFNULL makes this 0 when no commission row joins to the transaction, which is the value
        /// the failure tests expect.
        /// </summary>
        private static async Task<decimal> Commission(string canumber) => Convert.ToDecimal(await ApiFactory.Scalar(
            "SELECT IFNULL(SUM(c.CommissionAmount), 0) FROM CommissionTransactions c JOIN InsuranceTransaction i ON i.ReferenceId = c.TxnID WHERE i.CaNumber = @canumber",
            new { canumber }));

        [Fact]
        public async Task GetPremiumBillDetails_fetches_the_bill_of_the_canumber()
        {
            var canumber = FreshCa();
            var response = await api.CreateClient().PostAsJsonAsync("/api/InsurancePremium/GetPremiumBillDetails",
                new { canumber, ad1 = "asha@example.org", ad2 = "1990-04-12", mode = "online", tenantId = 1, userId = 1 });

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var answer = JsonNode.Parse(await response.Content.ReadAsStringAsync());
            // The bill fetched for the number must carry that same number as billNumber.
            Assert.Equal(canumber, (string)answer["bill_fetch"]["billNumber"]);
            // Only a positive net amount is required, not a particular value.
            Assert.True((decimal)answer["bill_fetch"]["billnetamount"] > 0);
        }

        /// <summary>
        /// The commission is a double because C# attributes cannot take decimal arguments; it is
        /// cast to decimal where it is compared.
        /// </summary>
        [Theory]
        [InlineData(1, 10.00)] // Retailer: INSURANCE_PAYMENT flat 10
        public async Task PayInsurancePremiumBill_stores_the_payment_debits_the_wallet_and_pays_the_role_commission(int userId, double commission)
        {
            var canumber = FreshCa();
            // Both balances are read before the call so the assertions below can work with
            // differences.
            var (before, companyBefore) = (await ApiFactory.Wallet(userId), await Company());

            var response = await api.CreateClient().PostAsJsonAsync("/api/InsurancePremium/PayInsurancePremiumBill", Bill(canumber, userId, 1234.50m));

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var answer = JsonNode.Parse(await response.Content.ReadAsStringAsync());
            Assert.True((bool)answer["status"]);
            Assert.Equal("Success", await Row("Status", canumber));
            // The ackno in the reply must be the one stored on the row.
            Assert.Equal((string)answer["ackno"], await Row("Ackno", canumber));
            Assert.Equal(1234.50m, await Row("PaidAmount", canumber));
            Assert.Equal(userId, await Row("UserID", canumber));
            // For user 1, the commission joined through the reference totals 10.00.
            Assert.Equal((decimal)commission, await Commission(canumber));
            // Worked numbers: the wallet loses 1234.50 and gets 10.00 back, so it ends 1224.50
            // lower.
            Assert.Equal(-1234.50m + (decimal)commission, await ApiFactory.Wallet(userId) - before);
            // The company total rises by the full premium; the commission is not taken out of this
            // figure.
            Assert.Equal(1234.50m, await Company() - companyBefore);
        }

        [Fact]
        public async Task PayInsurancePremiumBill_marks_the_payment_failed_and_refunds_when_the_provider_is_unreachable()
        {
            var canumber = FreshCa();
            var (before, companyBefore) = (await ApiFactory.Wallet(1), await Company());
            // The client built from unreachable points APILink at port 1 on the loopback address.
            // The using statement disposes the variant when the test ends.
            using var unreachable = api.WithSetting("ThirdPartyEndpoints:APILink", "http://127.0.0.1:1/");

            var response = await unreachable.CreateClient().PostAsJsonAsync("/api/InsurancePremium/PayInsurancePremiumBill", Bill(canumber, 1, 300m));

            // An unreachable provider surfaces as HTTP 500, yet the row is still written.
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            // The status is upper-case FAILED here, while the refusal test expects "Failed"; both
            // are compared exactly.
            Assert.Equal("FAILED", await Row("Status", canumber));
            Assert.Equal(0m, await Row("PaidAmount", canumber));
            Assert.Equal(0m, await Commission(canumber));
            // Comparing both balances as one tuple checks that the debit was fully reversed and
            // the company total left unchanged.
            Assert.Equal((before, companyBefore), (await ApiFactory.Wallet(1), await Company()));
        }

        [Fact]
        public async Task PayInsurancePremiumBill_refunds_and_pays_no_commission_when_the_provider_refuses()
        {
            var canumber = FreshCa();
            var (before, companyBefore) = (await ApiFactory.Wallet(1), await Company());
            // This variant comes from ProviderRefusing; the assertions expect a reply whose status
            // is false rather than an HTTP error.
            using var refusing = api.ProviderRefusing();

            var response = await refusing.CreateClient().PostAsJsonAsync("/api/InsurancePremium/PayInsurancePremiumBill", Bill(canumber, 1, 400m));

            // No status code is asserted here, only the false status in the body.
            Assert.False((bool)JsonNode.Parse(await response.Content.ReadAsStringAsync())["status"]);
            Assert.Equal("Failed", await Row("Status", canumber));
            Assert.Equal(0m, await Commission(canumber));
            Assert.Equal((before, companyBefore), (await ApiFactory.Wallet(1), await Company()));
        }

        [Fact]
        public async Task GetInsurancePremiumStatus_answers_for_the_reference()
        {
            // "T1IP" plus the first 12 hex digits of a GUID in "N" format, which has no hyphens.
            var referenceid = "T1IP" + Guid.NewGuid().ToString("N")[..12];
            var response = await api.CreateClient().PostAsJsonAsync("/api/InsurancePremium/GetInsurancePremiumStatus",
                new { referenceid, tenantId = 1, userId = 1 });

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var answer = JsonNode.Parse(await response.Content.ReadAsStringAsync());
            Assert.Equal(referenceid, (string)answer["data"]["referenceid"]);
            // The ackno is supplied by the answer, so only its presence is checked.
            Assert.False(string.IsNullOrEmpty((string)answer["data"]["ackno"]));
        }

        [Theory]
        [InlineData("MatmFINOThreeWay", "matm/threeway/update")]
        [InlineData("MatmFINOWithdrawStatus", "matm/matmquery/query")]
        public async Task FinoMATM_sends_the_encrypted_request_and_logs_it_for_the_user(string route, string providerPath)
        {
            // The user id is drawn from 100000 to 999999 and the tenant id from 2 to 999, so the
            // log count below only sees this call's rows.
            var (userId, tenantId) = (Random.Shared.Next(100_000, 1_000_000), Random.Shared.Next(2, 1000));
            var response = await api.CreateClient().PostAsJsonAsync("/api/FinoMATM/" + route, new { tenantId, userId });

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var answer = JsonNode.Parse(await response.Content.ReadAsStringAsync());
            Assert.True((bool)answer["status"]);
            Assert.Equal("Success: " + providerPath, (string)answer["message"]);
            // LogRows, defined with the wallet tests, is asked for rows with this provider path,
            // user and tenant, with {"body":" as its last argument. Exactly one such row must
            // exist.
            Assert.Equal(1, await WalletTests.LogRows(providerPath, userId, tenantId, "{\"body\":\""));
        }

        [Fact]
        public async Task FinoMATM_answers_500_and_logs_nothing_when_the_provider_is_unreachable()
        {
            // A random user makes a zero log count meaningful.
            var userId = Random.Shared.Next(100_000, 1_000_000);
            using var unreachable = api.WithSetting("ThirdPartyEndpoints:APILink", "http://127.0.0.1:1/");

            var response = await unreachable.CreateClient().PostAsJsonAsync("/api/FinoMATM/MatmFINOThreeWay", new { tenantId = 1, userId });

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            // An empty last argument still expects no row at all for this user.
            Assert.Equal(0, await WalletTests.LogRows("matm/threeway/update", userId, 1, ""));
        }
    }
}
