using PELNODEX.Contract.Requests.AEPS;
using PELNODEX.Contract.Requests.AEPSOnboarding;
using static PELNODEX.Repository.Repositories.ThirdParty;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class AepsTests(ApiFactory api)
    {
        /// <summary>
        /// BASE64PID is a marker that the tests search for in the logged requests to tell whether
        /// the fingerprint data went out encrypted.
        /// </summary>
        private const string Pid = "<PidData><Resp errCode=\"0\" fCount=\"1\" fType=\"2\" /><Data type=\"X\">BASE64PID</Data></PidData>";

        /// <summary>The Request of the one API log row written since <paramref name="after"/> for the path, user and tenant.</summary>
        private static async Task<string> Logged(long after, string endpoint, int userId, int tenantId)
        {
            // Exactly one row is required, so a retried or doubled provider call fails the test.
            Assert.Equal(1L, Convert.ToInt64(await ApiFactory.Scalar(
                "SELECT COUNT(*) FROM APILogs WHERE LogID > @after AND Endpoint = @endpoint AND CreatedBy = @userId AND TenantID = @tenantId",
                new { after, endpoint, userId, tenantId })));
            // This query filters only on LogID and endpoint, so it returns the row that the count
            // above has just confirmed.
            return (string)await ApiFactory.Scalar("SELECT Request FROM APILogs WHERE LogID > @after AND Endpoint = @endpoint", new { after, endpoint });
        }

        [Fact]
        public async Task BankList_returns_the_provider_banks()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new AEPSBank2BankListRequest { userId = 2, tenantId = 1 });

            Assert.Contains("State Bank of India", result);
            await Logged(before, "aeps/banklist/index", 2, 1);
        }

        [Fact]
        public async Task Registration_sends_the_whole_request_encrypted()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new AEPSBank2RegistrationRequest { Data = Pid, userId = 2, tenantId = 1 });

            Assert.True(result.status);
            Assert.Equal("Success: aeps/kyc/twofactorkyc/registration", result.message);
            var body = System.Text.Json.JsonDocument.Parse(await Logged(before, "aeps/kyc/Twofactorkyc/registration", 2, 1)).RootElement.GetProperty("body").GetString();
            Assert.DoesNotContain("BASE64PID", body);
            // Decrypting the body with the same key and vector must bring the marker back, which
            // proves that the whole request travelled inside "body".
            Assert.Contains("BASE64PID", AES.DecryptAESIn(body, "CRYPT_KEY_16CHAR", "INIT_VECTOR_16CH"));
        }

        [Fact]
        public async Task Authentication_answers_for_the_fingerprint()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new AEPSBank2AuthenticationRequest { Data = Pid, userId = 2, tenantId = 1 });

            Assert.Equal(1, result.response_code);
            Assert.Equal("Success: aeps/kyc/twofactorkyc/authentication", result.message);
            await Logged(before, "aeps/kyc/Twofactorkyc/authentication", 2, 1);
        }

        [Fact]
        public async Task Enquiry_returns_the_balance()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new AEPSBank2EnquiryRequest { Data = Pid, userId = 2, tenantId = 1 });

            Assert.True(result.ackno > 0);
            Assert.EndsWith(".00", result.balanceamount);
            Assert.Equal(12, result.bankrrn.Length);
            await Logged(before, "aeps/balanceenquiry/index", 2, 1);
        }

        [Fact]
        public async Task WithdrawWithAuthenticity_returns_the_withdrawal()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new AEPSBank2WihdrawwithAuthencityRequest { Data = Pid, userId = 2, tenantId = 1 });

            Assert.Equal("1", result.txnstatus);
            Assert.True(int.Parse(result.amount) >= 100);
            await Logged(before, "aeps/authcashwithdraw/index", 2, 1);
        }

        [Fact]
        public async Task Ministatement_returns_the_statement_rows()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new AEPSBank2MinistatementRequest { Data = Pid, userId = 2, tenantId = 1 });

            Assert.Equal(3, result.ministatement.Count);
            Assert.All(result.ministatement, r => Assert.Contains(r.txnType, new[] { "Cr", "Dr" }));
            await Logged(before, "aeps/ministatement/index", 2, 1);
        }

        [Fact]
        public async Task CashWithdrawStatus_returns_the_status_numbers()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new AEPSBank2CashWithdrawstatusRequest { userId = 2, tenantId = 1 });

            Assert.Equal(1, result.txnstatus);
            Assert.True(result.ackno > 0 && result.bankrrn > 99_999_999_999);
            await Logged(before, "aeps/aepsquery/query", 2, 1);
        }

        [Fact]
        public async Task MerchantLocationUpdate_sends_the_merchant_location()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new AEPSBank2MerchantLocationUpdateRequest
                { merchantcode = "MLOC3301", mobile = "9800000003", lat = "19.0760", longitude = "72.8777", pipe = "bank2", accessmode = "SITE", userId = 2, tenantId = 1 });

            Assert.True(result.status);
            // This call's request is logged as plain JSON, so the merchant code appears as a
            // literal key and value.
            Assert.Contains("\"merchantcode\":\"MLOC3301\"", await Logged(before, "onboard/onboard/update_location", 2, 1));
        }

        [Theory]
        [InlineData("Registration")]
        [InlineData("Authentication")]
        [InlineData("Enquiry")]
        [InlineData("Withdraw")]
        [InlineData("Ministatement")]
        public async Task Fingerprint_handlers_refuse_data_that_is_not_PidData(string job)
        {
            const string data = "<Fingerprint>BASE64PID</Fingerprint>";
            var before = await ApiFactory.LastLogId();
            // Any job not named in the switch falls to the Ministatement request.
            Func<Task> send = job switch
            {
                "Registration" => () => api.Send(new AEPSBank2RegistrationRequest { Data = data, userId = 2, tenantId = 1 }),
                "Authentication" => () => api.Send(new AEPSBank2AuthenticationRequest { Data = data, userId = 2, tenantId = 1 }),
                "Enquiry" => () => api.Send(new AEPSBank2EnquiryRequest { Data = data, userId = 2, tenantId = 1 }),
                "Withdraw" => () => api.Send(new AEPSBank2WihdrawwithAuthencityRequest { Data = data, userId = 2, tenantId = 1 }),
                _ => () => api.Send(new AEPSBank2MinistatementRequest { Data = data, userId = 2, tenantId = 1 }),
            };

            // Only an exception of exactly type Exception passes, and its message must match word
            // for word.
            var error = await Assert.ThrowsAsync<Exception>(send);

            Assert.Equal("Error processing fingerprint XML", error.Message);
            Assert.Equal(before, await ApiFactory.LastLogId()); // the provider was never called
        }

        [Fact]
        public async Task OnboardingWeb_asks_for_the_merchant_onboarding_url()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new OnboardingWebRequest
                { merchantcode = "MWEB3302", mobile = "9800000004", is_new = "1", email = "shop@example.org", firm = "Rao Stores", callback = "https://example.org/cb", userId = 2, tenantId = 1 });

            Assert.True(result.status);
            Assert.EndsWith("/onboard/MWEB3302", result.redirecturl);
            Assert.Contains("\"merchantcode\":\"MWEB3302\"", await Logged(before, "onboard/onboardnew/getonboardurl", 2, 1));
        }

        [Fact]
        public async Task OnboardCheckStatus_asks_for_the_merchant_status()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new OnboardCheckStatusRequest { merchantcode = "MCHK3303", mobile = "9800000005", pipe = "bank2", userId = 2, tenantId = 1 });

            Assert.Equal("Success: onboard/onboard/getonboardstatus", result.message);
            Assert.Contains("\"merchantcode\":\"MCHK3303\"", await Logged(before, "onboard/onboard/getonboardstatus", 2, 1));
        }

        [Fact]
        public async Task MerchantActivation_sends_the_merchant_with_the_pid_data_encrypted()
        {
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new OnboardingMerchantActivationRequest
                { merchantcode = "MACT3304", aadhaar = "999941057058", piddata = Pid, dob = "1990-01-01", is_casa = "0", userId = 2, tenantId = 1 });

            Assert.True(result.status);
            var request = await Logged(before, "onboard/onboard/merchant_activation", 2, 1);
            Assert.Contains("\"merchantcode\":\"MACT3304\"", request);
            // The merchant code is visible in the logged request but the PID marker is not, so
            // only the piddata goes out encrypted.
            Assert.DoesNotContain("BASE64PID", request);
        }
    }
}
