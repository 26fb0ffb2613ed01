/*
 * Test helper: builds small index, measurement (.idf) files from the data server's schema
 * (stubs/GarteniaDSM/schema.sql, copied beside the tests) through the data-server stand-in's
 * SchemaFile and fills them with rows.
 */
using System.Data.SQLite;

namespace CycliLab.Tests
{
    internal static class MeasurementFiles
    {
        /// <summary>Creates the file and runs the schema section "-- @file <paramref name="section"/>" on it.</summary>
        public static SQLiteConnection Create(string file, string section) => GarteniaDSM.SchemaFile.Create(file, section);

        /// <summary>Runs one statement; the values bind to @p0, @p1, … in order.</summary>
        public static void Run(SQLiteConnection connection, string sql, params object[] values) => GarteniaDSM.SchemaFile.Run(connection, sql, values);

        public static object Scalar(string file, string sql)
        {
            using var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = file, FailIfMissing = true }.ConnectionString);
            connection.Open();
            using var command = new SQLiteCommand(sql, connection);
            return command.ExecuteScalar();
        }
    }
}
