/*
 * STAND-IN: a thin DbConnection over MySqlConnection whose commands are StandInDbCommand, so that
 * the repositories' SQL Server spellings reach MariaDB in a form it takes.
 */
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace PELNODEX.Stubs.Database
{
    /// <summary>
    /// Forwards everything to the wrapped MySqlConnection except CreateDbCommand, which returns a
    /// StandInDbCommand tied to this wrapper; disposing also disposes the inner connection.
    /// </summary>
    public class StandInDbConnection : DbConnection
    {
        private readonly MySqlConnection _inner;

        public StandInDbConnection(MySqlConnection inner)
        {
            _inner = inner;
        }

        public override string ConnectionString
        {
            get => _inner.ConnectionString;
            set => _inner.ConnectionString = value;
        }

        public override string Database => _inner.Database;
        public override string DataSource => _inner.DataSource;
        public override string ServerVersion => _inner.ServerVersion;
        public override ConnectionState State => _inner.State;

        public override void ChangeDatabase(string databaseName) => _inner.ChangeDatabase(databaseName);
        public override void Close() => _inner.Close();
        public override void Open() => _inner.Open();
        public override Task OpenAsync(CancellationToken cancellationToken) => _inner.OpenAsync(cancellationToken);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => _inner.BeginTransaction(isolationLevel);

        protected override DbCommand CreateDbCommand() => new StandInDbCommand(_inner.CreateCommand(), this);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
