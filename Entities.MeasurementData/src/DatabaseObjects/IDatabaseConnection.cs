/*
 * The operations a database connection offers: opening and closing, scalar, non-query, reader and
 * adapter queries, table checks, transactions and command creation.
 */
using System.Data.SQLite;

namespace Entities.MeasurementData.DatabaseObjects;

internal interface IDatabaseConnection
{
    void OpenDatabase();
    void CloseDatabase();
    object? RunQuery(string query);
    object? RunNonQuery(string query);
    bool CheckTable(string tableName);

    SQLiteDataAdapter RunAdapterQuery(string query);
    SQLiteTransaction BeginTransaction();

    SQLiteCommand CreateSQLiteCommand(string query, SQLiteTransaction? transaction = null);

    void RunQueryReader(string query, Action<SQLiteDataReader> func);
}
