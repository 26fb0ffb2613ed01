/*
 * Wraps a DatabaseConnection to one calculation database and holds the SQL the analysis code
 * needs: it creates the fit tables, stores fit-setting blobs, reads fitted parameters and creates
 * the cycle tables. Fit results live as key/value rows in analysis_data. Key 'Fit' holds the
 * parameter count n, and keys 'Fit.Par[i]', 'Fit.Unit[i]', 'Fit.Value[i]' and 'Fit.Error%[i]' hold
 * parameter i, for i from 1 to n. The connection is opened in the constructor and stays open until
 * CloseDatabaseConnection. The table-creating methods must run before the queries that read those
 * tables. The internal pass-through methods let other code run its own SQL on the same connection.
 */
using Entities.MeasurementData.MeasurementObjects;
using Entities.UtilityClasses;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Entities.MeasurementData.DatabaseObjects
{
    public class CalcDatabaseConnection
    {
        static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Opened once in the constructor and shared by every method; released only by
        /// CloseDatabaseConnection.
        /// </summary>
        readonly DatabaseConnection _connection;
        private readonly string _databaseFile;

        public CalcDatabaseConnection(string databaseFile) 
        {
            _databaseFile = databaseFile;
            _logger.Debug($"Opening calc database connection at: {_databaseFile}");

            _connection = new DatabaseConnection(databaseFile, false);
        }

        public void CreateFittingTable()
        {
            // Every statement uses IF NOT EXISTS, so the script can run on each start. The
            // analysis_data, analysis_FitData, analysis_FitTime and analysis_FitKk rows hang off
            // analysis.analysis_id with ON DELETE CASCADE, so deleting an analysis row removes
            // them too when SQLite foreign keys are enabled on the connection.
            string query = @"CREATE TABLE IF NOT EXISTS analysis (
    analysis_id          integer NOT NULL  ,
    analysisfit_id       integer NOT NULL  ,
	measurement_id       integer NOT NULL  ,
	measurementpart_id   integer NOT NULL  ,
    description          varchar(255),
    type                 integer NOT NULL  ,
    point_start          integer, 
    point_end            integer,
    PRIMARY KEY (analysis_id) 
);

CREATE TABLE IF NOT EXISTS analysis_data (
    analysis_id          integer NOT NULL  ,
    k                    varchar(255) NOT NULL  ,
    v                    varchar(255) ,
    CONSTRAINT pk_analysis_data PRIMARY KEY ( analysis_id, k ),
    FOREIGN KEY ( analysis_id ) REFERENCES analysis( analysis_id ) ON DELETE CASCADE
);

CREATE TABLE IF NOT EXISTS analysis_FitSettings(
    analysisfit_id      integer NOT NULL,
    Description         varchar(255) NOT NULL,
    Data                blob,
    PRIMARY KEY(analysisfit_id)
);

CREATE TABLE IF NOT EXISTS analysis_FitData(
    analysis_id   integer NOT NULL,
    analysis_row  integer NOT NULL,

    fdn_1   real, fdn_2   real, fdn_3   real,
    fdh_1   real, fdh_2   real, fdh_3   real,
    z2m_1   real, z2m_2   real, z2m_3   real,
    z2f_1   real, z2f_2   real, z2f_3   real,
    z3m_1   real, z3m_2   real, z3m_3   real,
    z3f_1   real, z3f_2   real, z3f_3   real,

    ii1_1   real, ii1_2   real, ii1_3   real,
    ii2_1   real, ii2_2   real, ii2_3   real,
    ii3_1   real, ii3_2   real, ii3_3   real,
    io1_1   real, io1_2   real, io1_3   real,
    io2_1   real, io2_2   real, io2_3   real,
    io3_1   real, io3_2   real, io3_3   real,

    ior_1   real, ior_2   real, ior_3   real,

    vi1_1   real, vi1_2   real, vi1_3   real,
    vi2_1   real, vi2_2   real, vi2_3   real,
    vi3_1   real, vi3_2   real, vi3_3   real,
    vo1_1   real, vo1_2   real, vo1_3   real,
    vo2_1   real, vo2_2   real, vo2_3   real,
    vo3_1   real, vo3_2   real, vo3_3   real,

    vor_1   real, vor_2   real, vor_3   real,

    CONSTRAINT pk_analysis_fitdata PRIMARY KEY(analysis_id, analysis_row),
    FOREIGN KEY(analysis_id) REFERENCES analysis(analysis_id) ON DELETE CASCADE
);

CREATE TABLE IF NOT EXISTS analysis_FitTime(
    analysis_id     integer NOT NULL,
    analysis_row    integer NOT NULL,
    x   real,
    y   real,
    z   real,

    CONSTRAINT pk_analysis_fittime PRIMARY KEY(analysis_id, analysis_row),
    FOREIGN KEY(analysis_id) REFERENCES analysis(analysis_id) ON DELETE CASCADE
);

CREATE TABLE IF NOT EXISTS analysis_FitKk(
    analysis_id     integer NOT NULL,
    analysis_row    integer NOT NULL,
    x   real,
    y   real,
    z   real,

    CONSTRAINT pk_analysis_fitKk PRIMARY KEY(analysis_id, analysis_row),
    FOREIGN KEY(analysis_id) REFERENCES analysis(analysis_id) ON DELETE CASCADE
);";

            // The whole multi-statement script is sent in one command.
            _connection.CreateSQLiteCommand(query).ExecuteScalar();
        }

        public int SaveFittingSettings(string description, object data)
        {
            // analysisfit_id is an integer primary key, so SQLite assigns it because the insert
            // leaves it out.
            string query = "INSERT INTO analysis_FitSettings (description,data) VALUES (@description,@data)";
            using (var cmd = _connection.CreateSQLiteCommand(query))
            {
                cmd.Parameters.Add("@description", DbType.String).Value = description;
                cmd.Parameters.Add("@data", DbType.Binary).Value = data;
                cmd.ExecuteNonQuery();
            }

            // Reads back the highest id as the id of the row just written.
            return Utility.ConvertObjectToInt(_connection.RunQuery("SELECT MAX(analysisfit_id) FROM analysis_FitSettings"));
        }

        public void ClearOldFittingAnalysis(int measurementId)
        {
            // Removes this measurement's analysis rows of type 6; through the cascades their data,
            // fit, time and Kk rows go with them.
            var query = $"DELETE FROM analysis WHERE measurement_id={measurementId} AND type=6";
            _connection.RunNonQuery(query);
        }

        public List<FitParameter> GetFitParameters(int analysisId)
        {
            var result = new List<FitParameter>();

            if (_connection == null) { return result; }

            var query = $"SELECT v FROM analysis_data WHERE k='Fit' AND analysis_id={analysisId}";

            // The 'Fit' key holds how many parameters this analysis has; the loop then reads keys
            // 1 up to that count.
            int nbrParameters = Utility.ConvertObjectToInt(_connection.RunQuery(query));

            for (int i = 1; i <= nbrParameters; i++)
            {
                // A cross join of two single-row subqueries gives one row (#, Parameter, Unit);
                // for i = 2 it yields ('2', name, unit). If either key is missing the join is
                // empty and that parameter is left out.
                query = $@"SELECT '{i}' AS '#', * FROM
(SELECT v AS Parameter FROM analysis_data WHERE k = 'Fit.Par[{i}]' AND analysis_id={analysisId}),
(SELECT v AS Unit FROM analysis_data WHERE k = 'Fit.Unit[{i}]' AND analysis_id={analysisId})";
                _connection.RunQueryReader(query, reader =>
                {
                    while (reader.Read())
                    {
                        result.Add(new FitParameter(Utility.ConvertObjectToInt(reader.GetValue(0)), Utility.ConvertObjectToString(reader.GetValue(1)), Utility.ConvertObjectToString(reader.GetValue(2))));
                    }
                });
            }
            return result;
        }

        public List<double> GetFitParameterValues(FitParameter parameter)
        {
            var result = new List<double>();

            if (_connection == null) { return result; }

            // There is no analysis_id filter. The parameter's value is collected from every
            // analysis, ordered by analysis_id, so item k belongs to the k-th analysis that stored
            // it.
            var query = $@"SELECT v AS Value FROM analysis_data WHERE k = 'Fit.Value[{parameter.ID}]' ORDER BY analysis_id ASC";
            _connection.RunQueryReader(query, reader =>
            {
                while (reader.Read())
                {
                    result.Add(Utility.ConvertObjectToFloat(reader.GetValue(0)));
                }
            });

            return result;
        }

        /// <summary>
        /// Appends rows to the caller's table and returns that same instance.
        /// </summary>
        public DataTable GetFitParameterValues(DataTable dataTable,string id)
        {
            if (_connection == null) { return dataTable; }

            int maxAnalysisId = GetMaxAnalysisId();

            // Visits analysis ids from 1 up to the highest id in analysis_FitData; an id whose
            // count reads as zero adds nothing.
            for (int j = 1; j <= maxAnalysisId; j++)
            {
                int nbrParameters = GetNumberOfFittingParameters(j);

                for (int i = 1; i <= nbrParameters; i++)
                {
                    // A cross join of four single-row subqueries gives one row (#, id, Parameter,
                    // Value, Unit, Error); if any of the four keys is missing for parameter i, no
                    // row is added for it. Every row's # column carries the caller's id string.
                    string queryUpdated = $@"SELECT @id AS '#', {j} AS id, * FROM
(SELECT v AS Parameter FROM analysis_data WHERE k = 'Fit.Par[{i}]' AND analysis_id={j}),
(SELECT v AS Value FROM analysis_data WHERE k = 'Fit.Value[{i}]' AND analysis_id={j}),
(SELECT v AS Unit FROM analysis_data WHERE k = 'Fit.Unit[{i}]' AND analysis_id={j}),
(SELECT v AS Error FROM analysis_data WHERE k = 'Fit.Error%[{i}]' AND analysis_id={j})";

                    using (var cmd = _connection.CreateSQLiteCommand(queryUpdated))
                    {
                        // A null id is bound as an empty string.
                        cmd.Parameters.Add("@id", DbType.String).Value = id ?? string.Empty;
                        var adapter = new SQLiteDataAdapter(cmd);
                        // Fill appends, so rows collect in id order and then parameter order.
                        adapter.Fill(dataTable);
                    }
                }

            }
            return dataTable;
        }

        internal bool CheckTable(string tableName)
        {
            return _connection.CheckTable(tableName);
        }

        internal int GetMaxAnalysisId()
        {
            // Taken from analysis_FitData, so only analyses that stored fit rows set the upper
            // bound of the loop above.
            var query = "SELECT MAX(analysis_id) FROM analysis_FitData";
            return Utility.ConvertObjectToInt(_connection.RunQuery(query));
        }

        internal int GetNumberOfFittingParameters(int analysisId)
        {
            var query = $@"SELECT v FROM analysis_data WHERE k='Fit' AND analysis_id={analysisId}";
            return Utility.ConvertObjectToInt(_connection.RunQuery(query));
        }

        internal int GetNumberOfChargeCyclesInCycleDataTable(int measurementID)
        {
            // The highest usercycle for the measurement equals its cycle count when cycles are
            // numbered 1, 2, 3 … without gaps.
            var query = $"SELECT MAX(usercycle) FROM cycledata WHERE measurement_id = {measurementID}";

            return Utility.ConvertObjectToInt(_connection.RunQuery(query));
        }

        internal void CreateCycleDataTable()
        {
            // Only cycledata is checked, so batterydata is created only in the same pass as
            // cycledata.
            if (!_connection.CheckTable("cycledata"))
            {
                // The keys allow one cycledata row per measurement and cycle and one batterydata
                // row per measurement. The extra index serves lookups by cycle number alone.
                string query = $@"CREATE TABLE IF NOT EXISTS cycledata(
                                                                measurement_id INTEGER,
                                                                usercycle INTEGER,
                                                                Uc REAL,
                                                                Ud REAL,
                                                                Qc REAL,
                                                                Qd REAL,
                                                                U REAL,
                                                                Cc REAL,
                                                                Cd REAL,
                                                                Ec REAL,
                                                                Ed REAL,
                                                                PRIMARY KEY (measurement_id, usercycle)
                                                                );
                                                                CREATE INDEX IF NOT EXISTS Idx_cycledata_usercycle ON cycledata ( usercycle );

                                                                CREATE TABLE IF NOT EXISTS batterydata(
                                                                measurement_id INTEGER,
                                                                activemass REAL,
                                                                density REAL,
                                                                area REAL,
                                                                crate REAL,
                                                                PRIMARY KEY (measurement_id)
                                                                );
                                                                ";

                RunNonQuery(query);
            }
        }

        internal void RunQueryReader(string query, Action<SQLiteDataReader> func)
        {
            _connection.RunQueryReader(query, func);
        }
        internal object RunQuery(string query)
        {
            return _connection.RunQuery(query);
        }

        internal object RunNonQuery(string query)
        {
            return _connection.RunNonQuery(query);
        }

        /// <summary>
        /// Pair with CreateSQLiteCommand(query, transaction) so several writes commit or roll back
        /// together.
        /// </summary>
        internal SQLiteTransaction BeginTransaction()
        {
            return _connection.BeginTransaction();
        }

        internal SQLiteCommand CreateSQLiteCommand(string query, SQLiteTransaction transaction = null)
        {
            return _connection.CreateSQLiteCommand(query, transaction);
        }

        /// <summary>
        /// Every other method uses this shared connection, so call this last.
        /// </summary>
        internal void CloseDatabaseConnection()
        {
            _logger.Debug($"Closing calc database connection at: {_databaseFile}");

            _connection.CloseDatabase();
        }
    }
}
