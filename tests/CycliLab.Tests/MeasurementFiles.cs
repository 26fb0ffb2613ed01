/*
 * Test helper: builds small index, measurement (.idf) files from the data server's schema
 * (stubs/GarteniaDSM/schema.sql, copied beside the tests) and fills them with rows.
 */
using System.Data.SQLite;

namespace CycliLab.Tests
{
    internal static class MeasurementFiles
    {
        /// <summary>Creates the file and runs the schema section "-- @file <paramref name="section"/>" on it.</summary>
        public static SQLiteConnection Create(string file, string section)
        {
            var schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            var start = schema.IndexOf("-- @file " + section + "\n", StringComparison.Ordinal);
            var end = schema.IndexOf("-- @file ", start + 1, StringComparison.Ordinal);
            var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = file }.ConnectionString);
            connection.Open();
            Run(connection, end < 0 ? schema.Substring(start) : schema.Substring(start, end - start));
            return connection;
        }

        /// <summary>Runs one statement; the values bind to @p0, @p1, … in order.</summary>
        public static void Run(SQLiteConnection connection, string sql, params object[] values)
        {
            using var command = new SQLiteCommand(sql, connection);
            for (var i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            command.ExecuteNonQuery();
        }

        public static object Scalar(string file, string sql)
        {
            using var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = file, FailIfMissing = true }.ConnectionString);
            connection.Open();
            using var command = new SQLiteCommand(sql, connection);
            return command.ExecuteScalar();
        }
    }
}
