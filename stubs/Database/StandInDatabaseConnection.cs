/*
 * STAND-IN for SQL Server: hands out connections to the private MariaDB (sql_mode=MSSQL) that
 * stubs/start-stand-ins.sh starts. Program.cs registers it in place of DatabaseConnection only when
 * ConnectionStrings:StandIn is set.
 */
using System.Data;
using Microsoft.Extensions.Configuration;
using MySqlConnector;
using PELNODEX.Repository.Interfaces;

namespace PELNODEX.Stubs.Database
{
    public class StandInDatabaseConnection : IDatabaseConnection
    {
        private readonly string _connectionString;

        public StandInDatabaseConnection(IConfiguration configuration)
        {
            _connectionString = configuration.GetConnectionString("StandIn");
        }

        public IDbConnection CreateConnection()
        {
            return new StandInDbConnection(new MySqlConnection(_connectionString));
        }
    }
}
