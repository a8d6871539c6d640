/*
 * Supplies database connections built from the configured "DefaultConnection" connection string,
 * which is read once when the object is constructed.
 */
using PELNODEX.Repository.Interfaces;
using Microsoft.Extensions.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace PELNODEX.Repository.Repositories
{
    public class DatabaseConnection : IDatabaseConnection
    {
        private readonly string _connectionString;

        public DatabaseConnection(IConfiguration configuration)
        {
            _connectionString = configuration.GetConnectionString("DefaultConnection");
        }

        /// <summary>
        /// Returns a new, unopened SqlConnection on every call; the caller opens and disposes it.
        /// </summary>
        public IDbConnection CreateConnection()
        {
            return new SqlConnection(_connectionString);
        }
    }
}
