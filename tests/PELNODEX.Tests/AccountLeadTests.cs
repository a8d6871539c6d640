using MediatR;
using Microsoft.Extensions.DependencyInjection;
using PELNODEX.Contract.Requests.Accounts;
using PELNODEX.Contract.Responses.Account;

namespace PELNODEX.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection share the ApiFactory fixture and do not run in parallel
    /// with each other, which the MAX(ID) window in the refusal test relies on.
    /// </summary>
    [Collection("api")]
    public class AccountLeadTests(ApiFactory api)
    {
        /// <summary>The lead row under the merchant code that ends the answer's link holds the answer, the bank and the type.</summary>
        private static async Task AssertStored(AccLeadResponse answer, string linkPart, string bankName, int transactionType)
        {
            Assert.True(answer.status);
            Assert.Contains(linkPart, answer.data.link);
            // Slices after the last '/': a link ending ".../utm/lead/T2CC" gives "T2CC".
            var merchantCode = answer.data.link[(answer.data.link.LastIndexOf('/') + 1)..];
            // CONCAT_WS leaves out NULL columns, so a NULL column gives a string with fewer parts
            // and the equality fails.
            const string sql = "SELECT CONCAT_WS('|', RequestId, UTMLink, BankName, TransactionType, Status) FROM LeadTransaction WHERE ReferenceId = @merchantCode";
            Assert.Equal($"{answer.data.request_id}|{answer.data.link}|{bankName}|{transactionType}|True",
                await ApiFactory.Scalar(sql, new { merchantCode }));
        }

        [Fact]
        public async Task CCLeadRequest_answers_a_link_for_the_user_and_stores_it()
        {
            var answer = await api.Send(new CCLeadRequest { UserId = 2, TenantId = 1 });

            await AssertStored(answer, "/utm/lead/T2CC", "CC UTM", 14);
        }

        [Theory]
        [InlineData("1", "/utm/indusind/T1SI", 12)]
        [InlineData("2", "/utm/indusind/T1CI", 13)]
        public async Task IndusIndAccountRequest_opens_the_account_type_asked(string type, string linkPart, int transactionType)
        {
            var answer = await api.Send(new IndusIndAccountRequest { UserId = 1, TenantId = 1, type = type });

            await AssertStored(answer, linkPart, "IndusInd", transactionType);
        }

        [Fact]
        public async Task IndusIndAccountRequest_refuses_an_unknown_account_type()
        {
            // xUnit's ThrowsAsync<Exception> matches only that exact type, so the handler's
            // ArgumentException must arrive wrapped in a plain Exception.
            var ex = await Assert.ThrowsAsync<Exception>(() => api.Send(new IndusIndAccountRequest { UserId = 1, TenantId = 1, type = "3" }));

            Assert.IsType<ArgumentException>(ex.InnerException);
        }

        [Fact]
        public async Task Lead_requests_store_the_partners_refusal_that_has_no_data()
        {
            using var refusing = api.ProviderRefusing();
            // The mediator is resolved from the refusing host's own services, so these requests
            // use its provider setup and not the one behind api.
            using var scope = refusing.Services.CreateScope();
            var mediator = scope.ServiceProvider.GetRequiredService<IMediator>();
            // IFNULL gives 0 on an empty table, so every later row counts as new.
            var before = Convert.ToInt64(await ApiFactory.Scalar("SELECT IFNULL(MAX(ID), 0) FROM LeadTransaction"));

            var answers = new[]
            {
                await mediator.Send(new CCLeadRequest { UserId = 2, TenantId = 1 }),
                await mediator.Send(new IndusIndAccountRequest { UserId = 1, TenantId = 1, type = "1" }),
                await mediator.Send(new RBLAccountRequest { UserId = 3, TenantId = 1 }),
            };

            Assert.All(answers, a => Assert.False(a.status));
            Assert.Equal(3L, Convert.ToInt64(await ApiFactory.Scalar("SELECT COUNT(*) FROM LeadTransaction WHERE ID > @before AND Status = 'False' AND Message = 'No such path'", new { before })));
        }

        [Fact]
        public async Task RBLAccountRequest_answers_a_link_for_the_user_and_stores_it()
        {
            var answer = await api.Send(new RBLAccountRequest { UserId = 3, TenantId = 1 });

            await AssertStored(answer, "/utm/rbl/T3SR", "RBL Acc", 18);
        }
    }
}
