/*
 * Keeps the library of equivalent-circuit definitions in a separate config database, one
 * analysis_FitSettings row per circuit holding a description and a binary data blob. When the
 * database file does not exist yet, the constructor creates the table and seeds one default
 * circuit, 'R1(C1R2)'. Adding, listing, fetching by id and deleting all work on that table. Blobs
 * pass through as raw bytes and are not parsed here. The connection stays open until
 * CloseDatabase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Entities.UtilityClasses;
using Entities.NewInstructions.Parameters.OrdinalStringParameters.Analysis;
using NLog;

namespace Entities.MeasurementData.DatabaseObjects
{
    public class ConfigDatabaseConnection
    {
        static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        readonly DatabaseConnection _connection;
        private readonly string _configDatabaseFile;

        public ConfigDatabaseConnection(string configDatabaseFile)
        {
            _logger.Debug($"Opening config database connection");
            _configDatabaseFile = configDatabaseFile;
            // The existence test runs before the DatabaseConnection is made, so it reflects the
            // file as it was before this call; only a new file gets the table and the seed row.
            var initConfigFile = !File.Exists(_configDatabaseFile);

            _connection = new DatabaseConnection(_configDatabaseFile, false);

            if (initConfigFile) { InitConfigDB(); }
        }

        /// <summary>
        /// Same insert as SaveFittingSettings in the calc database. SQLite assigns analysisfit_id,
        /// and the highest id is read back as the new one.
        /// </summary>
        public int AddEquivalentCircuit(EquivalentCircuitDefinition equivalentCircuitDefinition)
        {
            string query = "INSERT INTO analysis_FitSettings (description, data) VALUES (@description, @data)";

            using (var cmd = _connection.CreateSQLiteCommand(query))
            {
                cmd.Parameters.Add("@description", DbType.String).Value = equivalentCircuitDefinition.Description;
                cmd.Parameters.Add("@data", DbType.Binary).Value = equivalentCircuitDefinition.Data;
                cmd.ExecuteNonQuery();
            }

            return Utility.ConvertObjectToInt(_connection.RunQuery("SELECT MAX(analysisfit_id) FROM analysis_FitSettings"));
        }


        public List<EquivalentCircuitDefinition> GetEquivalentCircuits()
        {
            List < EquivalentCircuitDefinition > results = new List<EquivalentCircuitDefinition>();

            // length(data) is read first so the buffer can be sized exactly before GetBytes copies
            // the blob. SQLite table names ignore case, so analysis_fitsettings matches the table
            // created below.
            var query = $"SELECT analysisfit_id, description, length(data), data FROM analysis_fitsettings";

            _connection.RunQueryReader(query, reader =>
            {
                while (reader.Read())
                {
                    int id =  Utility.ConvertObjectToInt(reader.GetValue(0));
                    string description  = Utility.ConvertObjectToString(reader.GetValue(1));
                    int dataLength = Utility.ConvertObjectToInt(reader.GetValue(2));
                    // For a 3000-byte blob the length is 3000, the array holds 3000 bytes, and one
                    // GetBytes call copies it whole from offset 0.
                    byte[] data = new byte[dataLength];
                    reader.GetBytes(3, 0, data, 0, dataLength);

                    results.Add(new EquivalentCircuitDefinition(id, description, data));
                }
            });
            return results;
        }

        public void DeleteEquivalentCircuitEntry(int id)
        {
            var query = $"DELETE FROM analysis_FitSettings WHERE analysisfit_id={id}";
            // An id with no row removes nothing.
            _connection.RunQuery(query);
        }

        /// <summary>
        /// Gets the description and blob for CGP parsing.
        /// </summary>
        /// <param name="id">The database ID.</param>
        public Tuple<string, object> GetFitSettings(int id)
        {
            // Uses the same length-then-copy read as GetEquivalentCircuits, for one id.
            var query = $"SELECT Description, length(Data), Data FROM analysis_FitSettings WHERE analysisfit_id={id}";
            string description = string.Empty;
            byte[] data = [];
            _connection.RunQueryReader(query, reader =>
            {
                // Only the first row is read; when the id is missing, the empty description and
                // empty array set above are returned.
                if (reader.Read())
                {
                    description = Utility.ConvertObjectToString(reader.GetValue(0));
                    int dataLength = Utility.ConvertObjectToInt(reader.GetValue(1));
                    data = new byte[dataLength];
                    reader.GetBytes(2, 0, data, 0, dataLength);
                }
            });
            return new Tuple<string, object>(description.ToString(), data);
        }
        private void InitConfigDB()
        {
            // Creates the only table this database holds, with the same columns as
            // analysis_FitSettings in the calc database.
            string query = @"
                CREATE TABLE IF NOT EXISTS analysis_FitSettings(
                    analysisfit_id      integer NOT NULL,
                    Description         varchar(255) NOT NULL,
                    Data                blob,
                    PRIMARY KEY(analysisfit_id)
                );";

            _connection.CreateSQLiteCommand(query).ExecuteScalar();

            // Seeds one default circuit. The insert leaves analysisfit_id out, so SQLite gives
            // this first row id 1, and the blob literal is stored as-is for the readers above.
            query = @"INSERT INTO analysis_FitSettings ('Description', 'Data') VALUES ('R1(C1R2)',
        X'52312b43312a5232000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000003130303b3130303b31452d36000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000302e303030313b302e303030313b31452d3133000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000031303030303030303030303030303b31303030303030303030303030303b313000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000303b303b300000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000050000007b14ae47e17a843f0000000000408f40000000000000f03f0000000001000000000000000100000000303b323b303b303b303b303b303b303b313b313b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b302020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020');";
            _ = _connection.CreateSQLiteCommand(query).ExecuteScalar();
        }

        /// <summary>
        /// Closes the connection opened in the constructor; no method here reopens it.
        /// </summary>
        internal void CloseDatabase()
        {
            _logger.Debug($"Closing config database connection");
            _connection.CloseDatabase();
        }
    }
}
