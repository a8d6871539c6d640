/*
 * STAND-IN: a DbCommand over MySqlCommand that, just before it runs, turns a procedure name's
 * [brackets] into `backticks` (MySqlConnector finds a procedure's parameters only then) and
 * T-SQL's ISNULL( into IFNULL( in command text.
 */
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace PELNODEX.Stubs.Database
{
    /// <summary>
    /// Passes each member through to the wrapped MySqlCommand, with two exceptions. Connection
    /// returns the wrapper connection given at construction. Every Execute variant rewrites
    /// CommandText first.
    /// </summary>
    public class StandInDbCommand : DbCommand
    {
        private readonly MySqlCommand _inner;
        private DbConnection _connection;

        public StandInDbCommand(MySqlCommand inner, DbConnection connection)
        {
            _inner = inner;
            _connection = connection;
        }

        public override string CommandText { get => _inner.CommandText; set => _inner.CommandText = value; }
        public override int CommandTimeout { get => _inner.CommandTimeout; set => _inner.CommandTimeout = value; }
        public override CommandType CommandType { get => _inner.CommandType; set => _inner.CommandType = value; }
        public override UpdateRowSource UpdatedRowSource { get => _inner.UpdatedRowSource; set => _inner.UpdatedRowSource = value; }
        public override bool DesignTimeVisible { get => _inner.DesignTimeVisible; set => _inner.DesignTimeVisible = value; }
        protected override DbParameterCollection DbParameterCollection => _inner.Parameters;

        protected override DbConnection DbConnection
        {
            get => _connection;
            set => _connection = value;
        }

        protected override DbTransaction DbTransaction
        {
            get => _inner.Transaction;
            set => _inner.Transaction = (MySqlTransaction)value;
        }

        public override void Cancel() => _inner.Cancel();
        public override void Prepare() => _inner.Prepare();
        protected override DbParameter CreateDbParameter() => _inner.CreateParameter();

        public override int ExecuteNonQuery() => Translated().ExecuteNonQuery();
        public override object ExecuteScalar() => Translated().ExecuteScalar();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Translated().ExecuteReader(behavior);

        public override Task<int> ExecuteNonQueryAsync(CancellationToken cancellationToken) =>
            Translated().ExecuteNonQueryAsync(cancellationToken);

        public override Task<object> ExecuteScalarAsync(CancellationToken cancellationToken) =>
            Translated().ExecuteScalarAsync(cancellationToken);

        protected override async Task<DbDataReader> ExecuteDbDataReaderAsync(CommandBehavior behavior, CancellationToken cancellationToken) =>
            await Translated().ExecuteReaderAsync(behavior, cancellationToken);

        private MySqlCommand Translated()
        {
            // The rewrite is stored back into CommandText and stays visible after execution,
            // unlike SqlCommand, which never alters its text.
            _inner.CommandText = _inner.CommandType == CommandType.StoredProcedure
                ? Regex.Replace(_inner.CommandText, @"\[([^\]]+)\]", "`$1`")
                : Regex.Replace(_inner.CommandText, @"\bISNULL\(", "IFNULL(", RegexOptions.IgnoreCase);
            return _inner;
        }
    }
}
