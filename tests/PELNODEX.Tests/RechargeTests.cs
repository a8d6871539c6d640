/*
 * Tests the recharge flow mostly through MediatR requests sent with api.Send, not HTTP. Results
 * are read from RechargeTransaction, WalletLedger, the user's wallet and APILogs. LogsSince counts
 * log rows newer than a LogID taken with ApiFactory.LastLogId, filtered by endpoint, creator and
 * tenant, so a test counts only the rows its own request added. The failure cases resolve
 * IMediator from a scope of a reconfigured factory, then check the stored status and that the
 * wallet ended where it started.
 */
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using PELNODEX.Contract.Requests.Utilities;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class RechargeTests(ApiFactory api)
    {
        /// <summary>
        /// The result runs from 7000000000 to 7998999998, always a ten-digit long.
        /// </summary>
        private static long FreshNumber() => 7_000_000_000L + Random.Shared.NextInt64(999_999_999);

        /// <summary>
        /// COUNT(*) comes back boxed, so Convert.ToInt64 turns it into a long. Each of the four
        /// filters is bound as a parameter.
        /// </summary>
        private static async Task<long> LogsSince(long after, string endpoint, int userId, int tenantId) => Convert.ToInt64(await ApiFactory.Scalar(
            "SELECT COUNT(*) FROM APILogs WHERE LogID > @after AND Endpoint = @endpoint AND CreatedBy = @userId AND TenantID = @tenantId",
            new { after, endpoint, userId, tenantId }));

        [Fact]
        public async Task HLRCheck_names_the_operator_and_its_id_from_the_operator_list()
        {
            // The number is sent as a long, and the type field selects a mobile lookup.
            var result = await api.Send(new HLRCheckRequest { UserId = 1, TenantId = 1, Number = 9876543211, Type = "mobile" });

            Assert.True(result.Status);
            Assert.Equal("BSNL", result.Info.Operator);
            // The operator's id must match its entry in the operator list, not just its name.
            Assert.Equal(4, result.Info.OperatorID);
            Assert.Equal("Tamil Nadu", result.Info.Circle);
        }

        [Fact]
        public async Task OperatorList_reaches_the_provider_through_RechargeRepository()
        {
            // The last LogID before the call marks where LogsSince starts counting.
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new OperatorListRequest { userId = 2, tenantId = 1 });

            // The predicate requires id, name and category to match on the same entry.
            Assert.Contains(result.operatorDataResponse, o => o.id == 2 && o.name == "Jio" && o.category == "Prepaid");
            // Exactly one new row is expected for user 2 of tenant 1.
            Assert.Equal(1, await LogsSince(before, "recharge/recharge/getoperator", 2, 1));
        }

        [Fact]
        public async Task BrowsePlan_returns_the_plans_for_the_circle_and_operator()
        {
            var result = await api.Send(new BrowsePlanRequest { UserId = 1, TenantId = 1, circle = "Mumbai", OP = "Jio" });

            // Only the plan text is checked, not its position or the full answer.
            Assert.Contains("Jio Mumbai 28 days plan", result);
        }

        [Fact]
        public async Task DTHInfo_returns_the_subscriber_of_the_number()
        {
            var result = await api.Send(new DTHInfoRequest { UserId = 1, TenantId = 1, Canumber = 3012345678, OP = "Tata Play" });

            // The subscriber text must include the number that was sent.
            Assert.Contains("Customer 3012345678", result);
            Assert.Contains("Tata Play Basic", result);
        }

        [Fact]
        public async Task DoRecharge_returns_the_provider_refid_and_debits_the_wallet()
        {
            var canumber = FreshNumber();
            // The balance is read before the recharge so the net change can be computed.
            var before = await ApiFactory.Wallet(1);

            var result = await api.Send(new DoRechargeRequest { userId = 1, tenantId = 1, type = "mobile", operatorId = 2, canumber = canumber, amount = 100 });

            Assert.True(result.status);
            // Only the "T1" prefix of the provider refid is asserted.
            Assert.StartsWith("T1", result.refid);
            // CaNumber is compared as text, so the long is converted to a string first.
            Assert.Equal(canumber.ToString(), await ApiFactory.Scalar(
                "SELECT CaNumber FROM RechargeTransaction WHERE ReferenceId = @refid AND Status = 'Success'", new { result.refid }));
            // The ledger holds the full 100 as a DEBIT under the same refid.
            Assert.Equal(100m, Convert.ToDecimal(await ApiFactory.Scalar(
                "SELECT Amount FROM WalletLedger WHERE TxnID = @refid AND TxnType = 'DEBIT'", new { result.refid })));
            Assert.Equal(before - 100m + 2m, await ApiFactory.Wallet(1)); // Retailer's 2% MOBILE_RECHARGE commission credited back
        }

        /// <summary>
        /// The decimal parameter takes its value from the literal 3.00 on the data row.
        /// </summary>
        [Theory]
        [InlineData(1, "dth", 8, 3.00)]     // Retailer, DTH_RECHARGE 3%
        public async Task DoRecharge_records_the_type_and_pays_the_role_commission(int userId, string type, int txnType, decimal percent)
        {
            var before = await ApiFactory.Wallet(userId);

            // Operator 11 and amount 200 are fixed; only the number is fresh.
            var result = await api.Send(new DoRechargeRequest { userId = userId, tenantId = 1, type = type, operatorId = 11, canumber = FreshNumber(), amount = 200 });

            // A dth recharge must be stored with TransactionType 8.
            Assert.Equal(txnType, Convert.ToInt32(await ApiFactory.Scalar(
                "SELECT TransactionType FROM RechargeTransaction WHERE ReferenceId = @refid", new { result.refid })));
            // 2m * percent equals percent of 200: for 3% that is 6, so the wallet ends 194 lower.
            Assert.Equal(before - 200m + 2m * percent, await ApiFactory.Wallet(userId));
        }

        [Fact]
        public async Task DoRecharge_refuses_an_unknown_type_before_writing_anything()
        {
            var canumber = FreshNumber();

            // The unknown type "gas" must raise ArgumentException.
            await Assert.ThrowsAsync<ArgumentException>(() =>
                api.Send(new DoRechargeRequest { userId = 1, tenantId = 1, type = "gas", operatorId = 2, canumber = canumber, amount = 50 }));

            // No RechargeTransaction row may exist for the number, which shows the type was
            // checked before the insert.
            Assert.Equal(0L, Convert.ToInt64(await ApiFactory.Scalar("SELECT COUNT(*) FROM RechargeTransaction WHERE CaNumber = @c", new { c = canumber.ToString() })));
        }

        [Fact]
        public async Task DoRecharge_marks_the_recharge_failed_and_refunds_when_the_provider_cannot_be_reached()
        {
            // api.Send would use the default factory, so the mediator is resolved from this
            // variant's own scope so that the unreachable link takes effect.
            using var offline = api.WithSetting("ThirdPartyEndpoints:APILink", "http://127.0.0.1:1/");
            var canumber = FreshNumber();
            var before = await ApiFactory.Wallet(1);

            using var scope = offline.Services.CreateScope();
            // ThrowsAnyAsync also accepts exceptions derived from HttpRequestException.
            await Assert.ThrowsAnyAsync<HttpRequestException>(() => scope.ServiceProvider.GetRequiredService<IMediator>().Send(new DoRechargeRequest { userId = 1, tenantId = 1, type = "mobile", operatorId = 2, canumber = canumber, amount = 10 }));

            // The row is still written, with status FAILED.
            Assert.Equal("FAILED", await ApiFactory.Scalar("SELECT Status FROM RechargeTransaction WHERE CaNumber = @c", new { c = canumber.ToString() }));
            // An unchanged balance shows the 10 debit was refunded.
            Assert.Equal(before, await ApiFactory.Wallet(1));
        }

        [Fact]
        public async Task DoRecharge_refunds_and_pays_no_commission_when_the_provider_refuses()
        {
            using var refusing = api.ProviderRefusing();
            var canumber = FreshNumber();
            var before = await ApiFactory.Wallet(1);

            using var scope = refusing.Services.CreateScope();
            // Here the call returns normally, so its result can be inspected.
            var result = await scope.ServiceProvider.GetRequiredService<IMediator>().Send(new DoRechargeRequest { userId = 1, tenantId = 1, type = "mobile", operatorId = 2, canumber = canumber, amount = 60 });

            Assert.False(result.status);
            // The refusal path stores "Failed", which differs in case from the unreachable path.
            Assert.Equal("Failed", await ApiFactory.Scalar("SELECT Status FROM RechargeTransaction WHERE CaNumber = @c", new { c = canumber.ToString() }));
            // An unchanged balance means both the debit and any commission were reversed.
            Assert.Equal(before, await ApiFactory.Wallet(1));
        }

        [Fact]
        public async Task StatusEnquiry_echoes_the_reference_and_logs_user_and_tenant_in_their_places()
        {
            // "RCHT3" plus eight hex digits, so each run has its own reference.
            var referenceid = "RCHT3" + Guid.NewGuid().ToString("N")[..8];
            var before = await ApiFactory.LastLogId();

            var result = await api.Send(new StatusRequest { userId = 3, tenantId = 1, referenceid = referenceid });

            // The answer must contain the exact JSON fragment with the reference as refid.
            Assert.Contains($"\"refid\":\"{referenceid}\"", result);
            // User 3 with tenant 1 differ, so swapping them would give CreatedBy 1 and TenantID 3
            // and this count would be 0.
            Assert.Equal(1, await LogsSince(before, "recharge/recharge/status", 3, 1));
        }
    }
}
