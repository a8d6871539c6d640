/*
 * Tests the dashboard transaction listing, the sync of the company wallet with the provider's
 * balance, commission setup read back through GetCommission, and recharge callbacks. The
 * wallet-sync tests read the newest CompanyWalletTransaction row through CompanyWallet and compare
 * it with the ledger sum taken before the sync. The recharge callback tests first insert a pending
 * recharge, then check the fields the callback writes onto it and into RechargeCallbackLog.
 */
using System.Net;
using System.Net.Http.Json;
using PELNODEX.Contract.Requests.CommissionSetUp;
using PELNODEX.Contract.Responses.Commission;
using PELNODEX.Contract.Responses.Common;

namespace PELNODEX.Tests
{
    [Collection("api")]
    public class DashboardCommissionTests(ApiFactory api)
    {
        private const decimal ProviderBalance = 250000.00m; // the provider stand-in's cdwallet

        /// <summary>
        /// Reads one column of the row with the highest ID. The column name comes only from callers
        /// in this class.
        /// </summary>
        private static async Task<decimal> CompanyWallet(string column) =>
            Convert.ToDecimal(await ApiFactory.Scalar($"SELECT {column} FROM CompanyWalletTransaction ORDER BY ID DESC LIMIT 1"));

        private async Task SyncCompanyWallet()
        {
            // The sync runs as user 4, which is why the written row must carry CreatedBy "4".
            var response = await api.CreateClient().PostAsJsonAsync("/api/Dashboard/sync-company-wallet", new { UserId = 4, TenantId = 1 });
            Assert.True((await response.Content.ReadFromJsonAsync<ApiResponse>()).Status);
        }

        [Fact]
        public async Task GetTransactionDetails_returns_the_users_transactions_of_the_type()
        {
            // The type is sent by name, while the rows carry the number 7 for it.
            var response = await api.CreateClient().PostAsJsonAsync("/api/Dashboard/GetTransactionDetails",
                new { TenantID = 1, UserID = 1, TransactionType = "MOBILE_RECHARGE", RecentOnly = false });

            var transactions = await response.Content.ReadFromJsonAsync<List<TransactionDetailsResponse>>();
            // Assert.Subset checks that its second set is inside the first, so both seeded
            // references must be among the returned ones, and other rows may appear too.
            Assert.Subset(transactions.Select(t => t.ReferenceID).ToHashSet(), new HashSet<string> { "RCH0001", "RCH0002" });
            Assert.All(transactions, t => Assert.Equal((1, 7), (t.UserID, t.TransactionType)));
        }

        [Fact]
        public async Task SyncCompanyWallet_writes_the_providers_balance_less_the_ledger_sum()
        {
            // A fresh odd row, so the ledger surely differs from the provider's balance.
            await ApiFactory.Scalar("INSERT INTO CompanyWalletTransaction (ReferenceId, Amount, TransactionType, ClosingBalance, Status) VALUES ('TEST', 1.23, 'Credit', 0, 'Success')");
            // The ledger sum includes the row just inserted, so it differs from the provider's
            // balance by at least that 1.23.
            var ledger = Convert.ToDecimal(await ApiFactory.Scalar("SELECT SUM(Amount) FROM CompanyWalletTransaction"));

            await SyncCompanyWallet();

            // The sync writes the difference as a new row. For example, a ledger of 1000.00 gives
            // a row with Amount 249000.00 and ClosingBalance 250000.00, after which the ledger
            // sums to the provider's balance.
            Assert.Equal(ProviderBalance - ledger, await CompanyWallet("Amount"));
            Assert.Equal(ProviderBalance, await CompanyWallet("ClosingBalance"));
            Assert.Equal("4", await ApiFactory.Scalar("SELECT CreatedBy FROM CompanyWalletTransaction ORDER BY ID DESC LIMIT 1"));
        }

        [Fact]
        public async Task SyncCompanyWallet_writes_nothing_when_the_ledger_matches()
        {
            // The first sync brings the ledger into line with the provider. The second then finds
            // no difference and must not add a row.
            await SyncCompanyWallet();
            var rows = await ApiFactory.Scalar("SELECT COUNT(*) FROM CompanyWalletTransaction");

            await SyncCompanyWallet();

            Assert.Equal(rows, await ApiFactory.Scalar("SELECT COUNT(*) FROM CompanyWalletTransaction"));
        }

        [Fact]
        public async Task SetupCommission_sets_and_updates_what_GetCommission_returns()
        {
            // A fresh service code keeps this test from reading commission rows written by other
            // runs.
            var code = "T" + Guid.NewGuid().ToString("N")[..12];
            var client = api.CreateClient();

            // The second round reuses the same code and role with new values, so the read must
            // return the updated setup and not the first one.
            foreach (var (type, value, active) in new[] { ("Flat", 7.50m, true), ("Percentage", 1.25m, false) })
            {
                var set = await client.PostAsJsonAsync("/api/Commission/setupCommission",
                    new CommissionSetupRequest { ServiceCode = code, Role = 2, CommissionType = type, CommissionValue = value, IsActive = active, UserId = 4 });
                Assert.Equal(HttpStatusCode.OK, set.StatusCode);

                var got = await client.GetFromJsonAsync<CommissionResponse>($"/api/Commission/GetCommission?serviceCode={code}&roleId=2");
                Assert.Equal((code, 2, type, value, active), (got.ServiceCode, got.Role, got.CommissionType, got.CommissionValue, got.IsActive));
            }
        }

        [Theory]
        [InlineData("1", "Success")]
        [InlineData("0", "Failed")]
        public async Task RechargeCallback_logs_the_callback_and_sets_the_recharge_status(string status, string expected)
        {
            var reference = "CB" + Guid.NewGuid().ToString("N")[..12];
            // Seeds a pending recharge with the reference that the callback will name.
            await ApiFactory.Scalar("INSERT INTO RechargeTransaction (TenantID, UserID, TransactionType, Amount, CaNumber, ReferenceId, Status) VALUES (1, 1, 7, 99, '9876500001', @reference, 'Pending')", new { reference });

            var response = await api.CreateClient().PostAsJsonAsync("/api/callback/RechargeCallback", new
            {
                Event = "RECHARGE_STATUS",
                Param = new { Operatorid = "OPT77", Canumber = "9876500001", Amount = 99, Ackno = "ACK" + reference, Operator = "Jio", Referenceid = reference, Status = status, Message = "done" }
            });

            Assert.True((await response.Content.ReadFromJsonAsync<ApiResponse>()).Status);
            // The callback's Status "1" must turn into Success and "0" into Failed. Its Ackno and
            // Operatorid are copied onto the recharge row.
            Assert.Equal(expected + "|ACK" + reference + "|OPT77",
                await ApiFactory.Scalar("SELECT CONCAT(Status, '|', AckNo, '|', OperatorId) FROM RechargeTransaction WHERE ReferenceId = @reference", new { reference }));
            // The log stores the callback status as a value that converts to true for "1" and
            // false for "0".
            Assert.Equal(status == "1", Convert.ToBoolean(await ApiFactory.Scalar("SELECT Status FROM RechargeCallbackLog WHERE ReferenceId = @reference", new { reference })));
        }

        [Fact]
        public async Task RechargeCallback_without_params_answers_status_false()
        {
            // A callback without Param must be answered with status false.
            var response = await api.CreateClient().PostAsJsonAsync("/api/callback/RechargeCallback", new { Event = "RECHARGE_STATUS" });

            Assert.False((await response.Content.ReadFromJsonAsync<ApiResponse>()).Status);
        }
    }
}
