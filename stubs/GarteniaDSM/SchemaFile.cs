/*
 * Stand-in for the data server's file writing (GarteniaDSM): creates an SQLite file from one
 * section of schema.sql (beside the program) and runs statements on it with their values as
 * parameters. The tests build their measurement files through it too.
 */
using System.Data.SQLite;

namespace GarteniaDSM
{
    public static class SchemaFile
    {
        /// <summary>Opens (creating it if need be) a file and runs the schema section "-- @file <paramref name="section"/>" on it.</summary>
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
            {
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            command.ExecuteNonQuery();
        }
    }
}
