/*
 * Wraps a single SQLite file connection. The constructor validates the path and opens the file at
 * once, and every query method then runs on that one open connection. Scalar, non-query and
 * table-check calls log their errors and return null or false. The reader, adapter, transaction
 * and command helpers hand the connection's objects to the caller. OpenDatabase can be called
 * again after CloseDatabase to build a fresh connection.
 */
using System.Data.SQLite;
using NLog;

namespace Entities.MeasurementData.DatabaseObjects;

internal class DatabaseConnection : IDatabaseConnection
{
    private SQLiteConnection? _connection;
    private readonly string _connectionString;
    private readonly bool _failIfMissing;
    /// <summary>
    /// Static, so all instances write through the same logger; internal, so other classes in the
    /// assembly can use it too.
    /// </summary>
    internal static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    public DatabaseConnection(string connectionString, bool failIfMissing = true)
    {
        // A null or empty path is rejected before any file is touched, and the exception message
        // is the path itself.
        if (connectionString == null || connectionString == "")
        {
            _logger.Error("Initializing Database connection: Database name is null or empty");
            throw new ArgumentException(connectionString);
        }

        // Every pair of backslashes becomes one, so a path written with doubled separators opens
        // the same file as its single-separator form.
        _connectionString = connectionString.Replace("\\\\", "\\");
        _failIfMissing = failIfMissing;
        // Opening here means a constructed instance either holds an open connection or the
        // constructor has already thrown.
        OpenDatabase();
    }

    public void OpenDatabase()
    {
        //dont try to open again if it already is open
        if (_connection?.State == System.Data.ConnectionState.Open)
        {
            return;
        }

        // A connection that is closed, for example after CloseDatabase, falls through to here and
        // is replaced by a new object.
        try
        {
            // WAL journaling with synchronous writes off. FailIfMissing, true by default, makes
            // Open throw for a missing file instead of creating an empty database. Foreign keys
            // are enforced on this connection.
            var builder = new SQLiteConnectionStringBuilder
            {
                Version = 3,
                DataSource = _connectionString,
                SyncMode = SynchronizationModes.Off,
                JournalMode = SQLiteJournalModeEnum.Wal,
                FailIfMissing = _failIfMissing,
                ForeignKeys = true
            };
            _connection = new SQLiteConnection(builder.ConnectionString);
            _connection.Open();
        }
        catch (Exception e)
        {
            // The failure is logged with the path and the flag, then rethrown, so a failing
            // constructor also throws.
            _logger.Error(e, "Exception during initialization of database connection while trying to open database {0}, {1}", _connectionString, _failIfMissing);
            throw;
        }
    }

    public void CloseDatabase()
    {
        try
        {
            // Errors while closing are only logged, and the field keeps the disposed connection.
            _connection?.Close();
            _connection?.Dispose();
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Exception in CloseDatabase");
        }
    }

    public object? RunQuery(string query)
    {
        object? result = null;

        if (_connection != null)
        {
            try
            {
                using var cmd = new SQLiteCommand(query, _connection);
                // ExecuteScalar yields the first column of the first row, or null when there is no
                // row. A thrown query is logged with file and query and also gives null.
                result = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Exception in RunQuery: {0} {1}", _connection.FileName, query);
            }
        }

        return result;
    }

    public void RunQueryReader(string query, Action<SQLiteDataReader> func)
    {
        if (_connection != null)
        {
            // There is no try/catch here, so exceptions from the query or from func reach the
            // caller. The reader is disposed once func returns, so func must finish reading before
            // returning.
            using var cmd = new SQLiteCommand(query, _connection);
            using var reader = cmd.ExecuteReader();

            func(reader);
        }
    }

    public object? RunNonQuery(string query)
    {
        object? result = null;

        if (_connection != null)
        {
            try
            {
                using var cmd = new SQLiteCommand(query, _connection);
                // The result is the boxed count of affected rows, or null when the query fails.
                result = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Exception in RunNonQuery: {0} {1}", _connection.FileName, query);
            }
        }

        return result;
    }

    public bool CheckTable(string tableName)
    {
        var hasRows = false;

        if (_connection != null)
        {
            try
            {
                // upper() on both sides makes the name match case-insensitive, and the name goes
                // in as a parameter.
                using var cmd = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND upper(name) = upper(@tableName)", _connection);
                cmd.Parameters.AddWithValue("@tableName", tableName);
                using var rdr = cmd.ExecuteReader();
                hasRows = rdr.HasRows;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Exception in CheckTable looking for table " + tableName + ", " + _connection.FileName);
            }
        }

        return hasRows;
    }

    public bool ColumnExistsInTable(string tableName, string columnName)
    {
        var hasRows = false;

        if (_connection != null)
        {
            try
            {
                using var cmd = new SQLiteCommand("pragma table_info(\"" + tableName?.Replace("\"", "\"\"") + "\")", _connection);
                using var rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    rdr.GetInt32(0);
                    // The comparison is exact and case-sensitive, and the first match ends the
                    // scan.
                    if (rdr.GetString(1) == columnName)
                    {
                        hasRows = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Exception in ColumnExistsInTable looking for table {tableName} and column {columnName}, {_connection.FileName}");
            }
        }

        return hasRows;
    }

    public SQLiteDataAdapter RunAdapterQuery(string query)
    {
        if (_connection != null)
            return new SQLiteDataAdapter(new SQLiteCommand(query, _connection));

        throw new NotSupportedException();
    }

    public SQLiteTransaction BeginTransaction()
    {
        // The caller must commit or roll back the returned transaction and dispose it.
        if (_connection != null) return _connection.BeginTransaction();
        throw new NotSupportedException();
    }

    public SQLiteCommand CreateSQLiteCommand(string query, SQLiteTransaction? transaction = null)
    {
        // A transaction is attached to the command only when one is given.
        if (transaction == null)
        {
            return new SQLiteCommand(query, _connection);
        }
        else
        {
            return new SQLiteCommand(query, _connection, transaction);
        }
    }
}
