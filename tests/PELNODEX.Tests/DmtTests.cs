/*
 * Drives the DMT endpoints over HTTP through the shared api fixture and checks both the JSON
 * answer and the APILogs row each call leaves behind. Post builds a new client per call and fails
 * the test unless the reply is 200 with a true status field, then returns the parsed body.
 * AssertLogged reads the newest APILogs row whose Request text contains the quoted value and
 * compares its Endpoint. Fresh gives each test its own random mobiles, references and ids, so that
 * LIKE match finds this test's row rather than one left by an earlier run.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace PELNODEX.Tests
{
    /// <summary>
    /// Classes tagged with the same collection name share one ApiFactory instance, and xUnit does
    /// not run them in parallel with each other.
    /// </summary>
    [Collection("api")]
    public class DmtTests(ApiFactory api)
    {
        /// <summary>
        /// NextInt64's upper bound is exclusive, so the suffix is always eight digits, from
        /// 10000000 to 99999998. For example, Fresh("98") gives a ten-character value such as
        /// 9812345678.
        /// </summary>
        private static string Fresh(string prefix) => prefix + Random.Shared.NextInt64(10_000_000, 99_999_999);

        /// <summary>
        /// Callers only ever get answers that already passed both checks. GetProperty throws if
        /// status is missing, and GetBoolean throws if status is not a JSON boolean.
        /// </summary>
        private async Task<JsonElement> Post(string action, object body)
        {
            // The action is appended unchanged to /api/DMT/, so it must match the route name
            // exactly, including its spelling.
            var response = await api.CreateClient().PostAsJsonAsync("/api/DMT/" + action, body);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var answer = await response.Content.ReadFromJsonAsync<JsonElement>();
            Assert.True(answer.GetProperty("status").GetBoolean());
            return answer;
        }

        /// <summary>The provider exchange was logged under the path, with the request value in the logged payload.</summary>
        private static async Task AssertLogged(string endpoint, string value) =>
            Assert.Equal(endpoint, await ApiFactory.Scalar(
                "SELECT Endpoint FROM APILogs WHERE Request LIKE @r ORDER BY LogID DESC LIMIT 1", new { r = $"%\"{value}\"%" }));

        [Fact]
        public async Task DMTQueryRemitter_answers_the_remitter_of_the_mobile()
        {
            // The fixed mobile is sent, and the answer's data object must echo it.
            var answer = await Post("DMTQueryRemitter", new { mobile = "9800000001", tenantId = 1, userId = 1 });

            Assert.Equal("9800000001", answer.GetProperty("data").GetProperty("mobile").GetString());
        }

        [Fact]
        public async Task DMTRemitterAadharVerify_sends_the_aadhaar_number()
        {
            // The prefix plus eight digits makes a 12-character number. Being random, it also
            // serves as the search text for the log check below.
            var aadhar = Fresh("4444");
            var answer = await Post("DMTRemitterAadharVerify", new { mobile = Fresh("98"), aadhar_no = aadhar, tenantId = 1, userId = 1 });

            // The success message is "Success: " followed by the provider path, so this also pins
            // which path was called.
            Assert.Equal("Success: dmt-v2/remitter/queryremitter/aadhar_verify", answer.GetProperty("message").GetString());
            await AssertLogged("dmt-v2/remitter/queryremitter/aadhar_verify", aadhar);
        }

        [Fact]
        public async Task DMTRegisterRemitte_keeps_the_answer_data_apart_from_the_encrypted_data_sent()
        {
            // A fresh mobile lets the echoed value be told apart from any other test's.
            var mobile = Fresh("97");
            var answer = await Post("DMTRegisterRemitte", new
            {
                mobile, otp = "123456", stateresp = "ST1", data = "ENCRYPTED==", accessmode = "SITE", is_iris = 0, tenantId = 1, userId = 1
            });

            // The request's own data field is the string "ENCRYPTED==". GetProperty("mobile") only
            // succeeds if the answer's data is an object, so echoing the sent string back here
            // would make the test throw.
            Assert.Equal(mobile, answer.GetProperty("data").GetProperty("mobile").GetString());
        }

        [Fact]
        public async Task RegisterBeneficiary_answers_the_beneficiary()
        {
            // This random account number must come back unchanged in data.accno.
            var accno = Fresh("5010");
            var answer = await Post("RegisterBeneficiary", new
            {
                mobile = Fresh("96"), benename = "Ravi Kumar", bankid = 12, accno, ifsccode = "HDFC0000123", verified = 1, tenantId = 1, userId = 1
            });

            var data = answer.GetProperty("data");
            Assert.Equal(accno, data.GetProperty("accno").GetString());
            Assert.Equal("Ravi Kumar", data.GetProperty("benename").GetString());
            // The answer side supplies bene_id, since it is not in the request, so only its
            // presence is checked.
            Assert.False(string.IsNullOrEmpty(data.GetProperty("bene_id").GetString()));
        }

        [Fact]
        public async Task DeleteBeneficiary_sends_the_beneficiary_id()
        {
            // "B" plus eight digits, for example B12345678. This id is the text AssertLogged
            // searches for.
            var beneId = Fresh("B");
            await Post("DeleteBeneficiary", new { mobile = Fresh("95"), bene_id = beneId, tenantId = 1, userId = 1 });

            await AssertLogged("dmt-v2/beneficiary/registerbeneficiary/deletebeneficiary", beneId);
        }

        [Fact]
        public async Task FetchBeneficiary_answers_for_the_mobile()
        {
            var mobile = Fresh("94");
            var answer = await Post("FetchBeneficiary", new { mobile, tenantId = 1, userId = 1 });

            Assert.Equal(mobile, answer.GetProperty("data").GetProperty("mobile").GetString());
        }

        [Fact]
        public async Task FetchBeneficiarybybeneid_answers_the_beneficiary_id()
        {
            var beneId = Fresh("B");
            // The request names the field beneid, without the underscore that DeleteBeneficiary
            // uses, and the answer is read under the same key.
            var answer = await Post("FetchBeneficiarybybeneid", new { mobile = Fresh("93"), beneid = beneId, tenantId = 1, userId = 1 });

            Assert.Equal(beneId, answer.GetProperty("data").GetProperty("beneid").GetString());
        }

        [Fact]
        public async Task DMTPennyDrop_answers_the_reference()
        {
            // "PD" plus eight digits, to be found at the top level of the answer.
            var reference = Fresh("PD");
            var answer = await Post("DMTPennyDrop", new
            {
                mobile = Fresh("92"), accno = "501000123", bankid = 12, benename = "Ravi Kumar", referenceid = reference, pincode = 411001,
                address = "Pune", dob = "1990-01-01", gst_state = "27", bene_id = "1001", tenantId = 1, userId = 1
            });

            // Here referenceid sits directly on the answer, not under data.
            Assert.Equal(reference, answer.GetProperty("referenceid").GetString());
        }

        /// <summary>
        /// With no otp, both otp and stateresp are serialized as null; passing "123456" also sets
        /// stateresp to "ST1". The @ prefix lets the keyword long be used as a property name, so it
        /// is sent as "long".
        /// </summary>
        private static object Transfer(string reference, string otp = null) => new
        {
            mobile = "9800000001", referenceid = reference, pincode = 411001, address = "Pune", amount = 1500.00m, txntype = "IMPS",
            dob = "1990-01-01", gst_state = "27", bene_id = "1001", otp, stateresp = otp == null ? null : "ST1", lat = "18.52", @long = "73.85",
            tenantId = 1, userId = 1
        };

        [Fact]
        public async Task DMTTransactionsendotp_sends_the_transfer()
        {
            var reference = Fresh("OT");
            var answer = await Post("DMTTransactionsendotp", Transfer(reference));

            // Only the "ST" prefix is checked, not a whole value.
            Assert.StartsWith("ST", answer.GetProperty("stateresp").GetString());

            // The send-OTP call must be logged under its own path, separately from the transaction
            // itself.
            await AssertLogged("dmt-v2/transact/transact/send_otp", reference);
        }

        [Fact]
        public async Task DMTTransaction_answers_the_reference_and_logs_the_transfer()
        {
            var reference = Fresh("TX");
            // Passing an OTP makes Transfer fill stateresp, which the send-OTP test leaves null.
            var answer = await Post("DMTTransaction", Transfer(reference, "123456"));

            Assert.Equal(reference, answer.GetProperty("referenceid").GetString());
            // The log path here is the shorter transact path, without the send_otp suffix.
            await AssertLogged("dmt-v2/transact/transact", reference);
        }

        [Fact]
        public async Task DMTTransactionStatus_answers_the_reference()
        {
            var reference = Fresh("ST");
            // Only the reference and the tenant/user pair are sent.
            var answer = await Post("DMTTransactionStatus", new { referenceid = reference, tenantId = 1, userId = 1 });

            Assert.Equal(reference, answer.GetProperty("referenceid").GetString());
        }

        /// <summary>
        /// Each row pairs a refund action with the provider path that both the message and the log
        /// must name.
        /// </summary>
        [Theory]
        [InlineData("DMTRefundOTP", "dmt-v2/refund/refund/resendotp")]
        [InlineData("DMTClaimRefund", "dmt-v2/refund/refund")]
        public async Task Refund_calls_reach_their_own_provider_path(string action, string path)
        {
            // "7" plus eight digits. This value is both echoed in the answer and used as the log
            // search text, so a random one keeps the LIKE match to this run.
            var ackno = Fresh("7");
            var answer = await Post(action, new { referenceid = Fresh("RF"), ackno, otp = "123456", tenantId = 1, userId = 1 });

            Assert.Equal(ackno, answer.GetProperty("ackno").GetString());
            Assert.Equal("Success: " + path, answer.GetProperty("message").GetString());
            await AssertLogged(path, ackno);
        }
    }
}
