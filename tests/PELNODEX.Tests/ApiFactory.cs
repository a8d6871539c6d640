/*
 * Hosts the real API in-process through WebApplicationFactory and gives the tests shared helpers
 * beside the HTTP client. Send runs a MediatR request directly in a fresh service scope.
 * WithSetting and ProviderRefusing build derived hosts with one configuration key overridden, and
 * each caller disposes the host it gets. Scalar, Wallet and LastLogId read the database directly
 * over the connection string in ConnectionStrings__StandIn, so tests can check rows the API wrote.
 * ApiCollection lets every test class in the "api" collection share one instance of this factory.
 */
using MediatR;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MySqlConnector;

namespace PELNODEX.Tests
{
    /// <summary>
    /// The real Program, configured by the stand-in settings that run-tests.sh exports.
    /// </summary>
    public class ApiFactory : WebApplicationFactory<Program>
    {
        /// <summary>
        /// Each call gets its own scope, so scoped services resolved by the handler are disposed
        /// when the call returns. Tests can run a handler this way without going through a
        /// controller.
        /// </summary>
        public async Task<TResponse> Send<TResponse>(IRequest<TResponse> request)
        {
            using var scope = Services.CreateScope();
            return await scope.ServiceProvider.GetRequiredService<IMediator>().Send(request);
        }

        /// <summary>
        /// The in-memory source is added after the app's own configuration sources, so its value
        /// wins for that key. The derived factory builds a separate host, which the caller must
        /// dispose; the tests do this with `using`.
        /// </summary>
        public WebApplicationFactory<Program> WithSetting(string key, string value) => WithWebHostBuilder(b =>
            b.ConfigureAppConfiguration((_, c) => c.AddInMemoryCollection(new Dictionary<string, string> { [key] = value })));

        /// <summary>The app with a provider link ending in "/": the provider stand-in answers every call 404 {"status": false} with no data.</summary>
        public WebApplicationFactory<Program> ProviderRefusing() =>
            WithSetting("ThirdPartyEndpoints:APILink", Environment.GetEnvironmentVariable("ThirdPartyEndpoints__APILink") + "/");

        /// <summary>
        /// Opens a new connection for every call and returns the first column of the first row.
        /// With no rows it returns null, and a SQL NULL comes back as DBNull.
        /// </summary>
        public static async Task<object> Scalar(string sql, object parameters = null)
        {
            await using var connection = new MySqlConnection(Environment.GetEnvironmentVariable("ConnectionStrings__StandIn"));
            await connection.OpenAsync();
            await using var command = new MySqlCommand(sql, connection);
            // Each public property of the anonymous object becomes a parameter named "@" plus the
            // property name, so new { userId } binds @userId. When parameters is null, the empty
            // collection expression makes the loop do nothing.
            foreach (var property in parameters?.GetType().GetProperties() ?? [])
            {
                command.Parameters.AddWithValue("@" + property.Name, property.GetValue(parameters));
            }
            return await command.ExecuteScalarAsync();
        }

        /// <summary>
        /// Convert.ToDecimal turns a null result (no wallet row for the user) into 0.
        /// </summary>
        public static async Task<decimal> Wallet(int userId) =>
            Convert.ToDecimal(await Scalar("SELECT Balance FROM UserWallets WHERE UserID = @userId", new { userId }));

        /// <summary>
        /// IFNULL makes an empty APILogs table read as 0 rather than NULL.
        /// </summary>
        public static async Task<long> LastLogId() => Convert.ToInt64(await Scalar("SELECT IFNULL(MAX(LogID), 0) FROM APILogs"));
    }

    /// <summary>
    /// Every class marked [Collection("api")] gets this one ApiFactory. xUnit runs the tests of a
    /// collection one at a time, which the wallet-balance checks depend on.
    /// </summary>
    [CollectionDefinition("api")]
    public class ApiCollection : ICollectionFixture<ApiFactory> { }
}
