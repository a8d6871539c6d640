using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class CreditCardTests(ApiFactory api)
    {
        /// <summary>
        /// Adds an eight-digit random number, so "41111111" becomes a unique 16-digit card number
        /// and "OTP" becomes, for example, "OTP12345678".
        /// </summary>
        private static string Fresh(string prefix) => prefix + Random.Shared.NextInt64(10_000_000, 99_999_999);

        /// <summary>
        /// Asserts both HTTP 200 and "status": true, so callers only see successful answers.
        /// </summary>
        private static async Task<JsonElement> Post(HttpClient client, string action, object body)
        {
            var response = await client.PostAsJsonAsync("/api/CreditCard/" + action, body);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var answer = await response.Content.ReadFromJsonAsync<JsonElement>();
            Assert.True(answer.GetProperty("status").GetBoolean());
            return answer;
        }

        private Task<JsonElement> Post(string action, object body) => Post(api.CreateClient(), action, body);

        /// <summary>
        /// Counts log rows for the endpoint whose request holds the value as a quoted JSON string.
        /// COUNT(*) comes back as a long, which is why callers compare it with 1L.
        /// </summary>
        private static Task<object> Logged(string endpoint, string value) => ApiFactory.Scalar(
            "SELECT COUNT(*) FROM APILogs WHERE Endpoint = @endpoint AND Request LIKE @r", new { endpoint, r = $"%\"{value}\"%" });

        /// <summary>
        /// CONCAT_WS joins the request and the provider request with '|' and skips NULL parts, so
        /// both texts may sit in either column. An empty part gives LIKE '%%', which matches every
        /// row, so Holding(endpoint, "", card) counts rows that hold the card anywhere.
        /// </summary>
        private static async Task<long> Holding(string endpoint, string part, string value) => Convert.ToInt64(await ApiFactory.Scalar(
            "SELECT COUNT(*) FROM APILogs WHERE Endpoint = @endpoint AND CONCAT_WS('|', Request, ThirdPartyRequest) LIKE @p AND CONCAT_WS('|', Request, ThirdPartyRequest) LIKE @v",
            new { endpoint, p = $"%{part}%", v = $"%{value}%" }));

        /// <summary>
        /// The lead name is random in every test, so looking up a lead table by Name finds this
        /// run's row.
        /// </summary>
        private static object Lead(string name) => new
        {
            userId = 1, tenantId = 1, name, mobile_no = 9800000001L, state = "Maharashtra", customer_type = "Salaried", email = "lead@example.org",
            is_mobile_linked_aadhar = true, merchantcode = "M1001", monthly_income = 55000m, income_proof = "Payslip",
            current_address = new { address = "12 MG Road", pinCode = "411001", landMark = "Near Park" }
        };

        [Theory]
        [InlineData("CreditCardLeadGeneration", "CCLeadTransaction", "T1CL")]
        [InlineData("PersonalLoanLeadGeneration", "PLLeadTransaction", "T1PL")]
        public async Task Lead_generation_answers_the_lead_and_stores_it(string action, string table, string refPrefix)
        {
            var name = Fresh("Lead ");
            var data = (await Post(action, Lead(name))).GetProperty("data");

            var refid = data.GetProperty("refid").GetString();
            // The refid prefix tells the product apart: T1CL for card leads and T1PL for personal
            // loans.
            Assert.StartsWith(refPrefix, refid);
            // The table name comes only from InlineData. The stored row must carry the lead's
            // name, and the transaction id in the answer must match the row with status 'Success'.
            Assert.Equal(name, await ApiFactory.Scalar($"SELECT Name FROM {table} WHERE Refid = @refid", new { refid }));
            Assert.Equal(data.GetProperty("transactionid").GetInt32(),
                await ApiFactory.Scalar($"SELECT TransactionId FROM {table} WHERE Refid = @refid AND Status = 'Success'", new { refid }));
        }

        [Theory]
        [InlineData("CreditCardLeadGeneration", "CCLeadTransaction")]
        [InlineData("PersonalLoanLeadGeneration", "PLLeadTransaction")]
        public async Task Lead_generation_stores_a_refusal_and_answers_500_when_the_service_is_unreachable(string action, string table)
        {
            var name = Fresh("Lead ");
            // With the provider refusing, the body's status must be false and the lead row is
            // stored as 'Failed'. The HTTP status is not checked here.
            using var refusing = api.ProviderRefusing();

            var answer = await refusing.CreateClient().PostAsJsonAsync("/api/CreditCard/" + action, Lead(name));

            Assert.False((await answer.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("status").GetBoolean());
            Assert.Equal("Failed", await ApiFactory.Scalar($"SELECT Status FROM {table} WHERE Name = @name", new { name }));
            // Nothing listens on loopback port 1, so the provider call throws and the API must
            // answer 500. The same lead name is reused, and the row from this second call is not
            // checked.
            using var down = api.WithSetting("ThirdPartyEndpoints:APILink", "http://127.0.0.1:1/");
            Assert.Equal(HttpStatusCode.InternalServerError, (await down.CreateClient().PostAsJsonAsync("/api/CreditCard/" + action, Lead(name))).StatusCode);
        }

        [Fact]
        public async Task CreditCardPaymetGenerateOtp_sends_the_payment()
        {
            var refid = Fresh("OTP");
            await Post("CreditCardPaymetGenerateOtp", new
            {
                userId = 1, tenantId = 1, refid, name = "Asha Rao", mobile = "9800000001", card_number = "4111111111111111", amount = 500m,
                remarks = "bill", network = "VISA", payee_name = "Asha Rao"
            });

            Assert.Equal(1L, await Logged("cc-payment/ccpayment/generateotp", refid));
            // A log row must hold both the refid and the card masked to twelve X's plus its last
            // four digits, the form in which the card number appears in the log.
            Assert.Equal(1L, await Holding("cc-payment/ccpayment/generateotp", refid, "\"XXXXXXXXXXXX1111\""));
        }

        private static object Bill(string card, decimal amount) => new
        {
            userId = 1, tenantId = 1, name = "Asha Rao", mobile = "9800000001", card_number = card, amount, remarks = "bill",
            network = "VISA", otp = "123456", payee_name = "Asha Rao"
        };

        [Fact]
        public async Task CCPaymentPayBill_debits_the_wallet_and_stores_the_payment()
        {
            // A unique card lets each later query find this payment's row by CardNumber.
            var card = Fresh("41111111");
            var before = await ApiFactory.Wallet(1);

            var answer = await Post("CCPaymentPayBill", Bill(card, 123.45m));

            // The wallet must drop by exactly the bill, for example 1000.00 to 876.55. This relies
            // on no other test in the collection running at the same time.
            Assert.Equal(before - 123.45m, await ApiFactory.Wallet(1));
            // The API assigns the reference id itself, so it is read back through the card number
            // before the rows linked to it are checked.
            var txnId = (string)await ApiFactory.Scalar("SELECT ReferenceId FROM CCPaymentTransaction WHERE CardNumber = @card", new { card });
            Assert.Equal(answer.GetProperty("ackno").GetString(),
                await ApiFactory.Scalar("SELECT Ackno FROM CCPaymentTransaction WHERE ReferenceId = @txnId AND Status = 'Success'", new { txnId }));
            Assert.Equal(123.45m, await ApiFactory.Scalar("SELECT SUM(Amount) FROM CompanyWalletTransaction WHERE ReferenceId = @txnId", new { txnId }));
            // Transaction type 5 is the same type that the refund claim test expects for its row.
            Assert.Equal(1L, await ApiFactory.Scalar("SELECT COUNT(*) FROM Transactions WHERE ReferenceID = @txnId AND TransactionType = 5", new { txnId }));
            // The APILogs row linked by the payment's APILogID must contain the acknowledgement
            // number in the provider's response.
            Assert.Contains(answer.GetProperty("ackno").GetString(), (string)await ApiFactory.Scalar(
                "SELECT l.ThirdPartyResponse FROM APILogs l JOIN CCPaymentTransaction c ON c.APILogID = l.LogID WHERE c.ReferenceId = @txnId", new { txnId }));
            // No paybill log row may contain the full card number.
            Assert.Equal(0L, await Holding("cc-payment/ccpayment/paybill", "", card));
            // Exactly two paybill log rows for this reference must show "otp":null, so the OTP
            // "123456" in the request is not logged in those rows.
            Assert.Equal(2L, await Holding("cc-payment/ccpayment/paybill", txnId, "\"otp\":null"));
        }

        [Fact]
        public async Task CCPaymentPayBill_refunds_the_wallet_when_the_provider_refuses_the_payment()
        {
            using var refusing = api.ProviderRefusing();
            var card = Fresh("43333333");
            var before = await ApiFactory.Wallet(1);

            var answer = await refusing.CreateClient().PostAsJsonAsync("/api/CreditCard/CCPaymentPayBill", Bill(card, 25m));

            // The refused payment answers status false. The payment row is marked 'Failed' and the
            // wallet ends where it started, so any debit was refunded.
            Assert.False((await answer.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("status").GetBoolean());
            Assert.Equal("Failed", await ApiFactory.Scalar("SELECT Status FROM CCPaymentTransaction WHERE CardNumber = @card", new { card }));
            Assert.Equal(before, await ApiFactory.Wallet(1));
        }

        [Fact]
        public async Task CCPaymentPayBill_marks_the_payment_failed_when_the_provider_is_unreachable()
        {
            using var down = api.WithSetting("ThirdPartyEndpoints:APILink", "http://127.0.0.1:1/");
            var card = Fresh("42222222");

            var response = await down.CreateClient().PostAsJsonAsync("/api/CreditCard/CCPaymentPayBill", Bill(card, 10m));

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            // String equality is case-sensitive, so the row must read "FAILED" exactly.
            Assert.Equal("FAILED", await ApiFactory.Scalar("SELECT Status FROM CCPaymentTransaction WHERE CardNumber = @card", new { card }));
            var txnId = (string)await ApiFactory.Scalar("SELECT ReferenceId FROM CCPaymentTransaction WHERE CardNumber = @card", new { card });
            // SUM over no rows returns NULL, which comes back as DBNull and would not equal 0m.
            // This check therefore needs company wallet rows for the reference that net to zero.
            Assert.Equal(0m, await ApiFactory.Scalar("SELECT SUM(Amount) FROM CompanyWalletTransaction WHERE ReferenceId = @txnId", new { txnId }));
            // Debits count as negative and all other types as positive, so a 10.00 debit and a
            // 10.00 credit net to 0, and with no ledger rows the check fails as above.
            Assert.Equal(0m, await ApiFactory.Scalar("SELECT SUM(IF(TxnType = 'DEBIT', -Amount, Amount)) FROM WalletLedger WHERE TxnID = @txnId", new { txnId }));
        }

        [Fact]
        public async Task CCPaymentStatusEnquiry_answers_the_reference()
        {
            var refid = Fresh("SE");
            var answer = await Post("CCPaymentStatusEnquiry", new { userId = 1, tenantId = 1, refid });

            Assert.Equal(refid, answer.GetProperty("data").GetProperty("refid").GetString());
        }

        [Fact]
        public async Task CCPaymentRefundOtp_reaches_the_resendotp_path()
        {
            var refid = Fresh("RO");
            var answer = await Post("CCPaymentRefundOtp", new { userId = 1, tenantId = 1, ackno = "700100200", refid });

            Assert.Equal("Success: cc-payment/ccpayment/resendotp", answer.GetProperty("message").GetString());
            Assert.Equal(1L, await Logged("cc-payment/ccpayment/resendotp", refid));
        }

        [Fact]
        public async Task CCPaymentClaimRefund_logs_the_claim_as_a_card_payment_transaction()
        {
            var refid = Fresh("CR");
            var answer = await Post("CCPaymentClaimRefund", new { userId = 1, tenantId = 1, ackno = "700100201", refid, otp = "123456" });
            // The OTP "123456" must not appear in any claimrefund log row that holds this refid.
            Assert.Equal(0L, await Holding("cc-payment/ccpayment/claimrefund", refid, "123456"));

            Assert.Equal("Success: cc-payment/ccpayment/claimrefund", answer.GetProperty("message").GetString());
            Assert.Equal(1L, await ApiFactory.Scalar("SELECT COUNT(*) FROM Transactions WHERE ReferenceID = @refid AND TransactionType = 5", new { refid }));
        }

        [Theory]
        [InlineData("CCPaymentStatusEnquiry", "{\"userId\":1}")]
        [InlineData("CCPaymentRefundOtp", "{\"refid\":\"R1\"}")]
        public async Task Enquiry_and_refund_otp_need_their_references(string action, string body)
        {
            // Each raw body lacks a field the action needs (refid in the first, ackno in the
            // second), so the model check must answer 400.
            var response = await api.CreateClient().PostAsync("/api/CreditCard/" + action,
                new StringContent(body, System.Text.Encoding.UTF8, "application/json"));

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        }
    }
}
