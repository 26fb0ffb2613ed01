/*
 * Serves calls from unmanaged code against per-database SQLite connections looked up by an integer
 * hash, plus a separate calculation database and one shared configuration connection. The point
 * readers fill arrays supplied by the caller in place and report how many entries they wrote. When
 * a query throws, they log it and return false. The impedance-part lookups choose their query from
 * the measurement's Method or Technique held in DbConnectionList. GetNumberOfImpedanceParts gives
 * a count, and GetImpedanceParts succeeds for CycliScan and Mixed Mode only when it writes exactly
 * the length passed in. Fitting results go into tables that CreateFittingTables creates, and
 * CreateConfigDB must run before the configuration connection is used.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;

using System.Data.SQLite;
using NLog;

namespace CyvaLix
{
    public static partial class Database
    {
        /// <summary>
        /// The caller's array is marshaled in and back out, with its element count taken from
        /// length (parameter index 4). The bool goes back as a 4-byte Win32 BOOL, and
        /// GetFraPointData_ does the work.
        /// </summary>
        [return:MarshalAs(UnmanagedType.Bool)]
        public static bool GetFraPointData( int DbHash,
                                            uint pointid_S,
                                            uint pointid_E,
                                            [Out, In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaPoint[] unmanagedArray,
                                            int length,
                                            out int recordcount)
        {
            return GetFraPointData_(DbHash, pointid_S, pointid_E, unmanagedArray, length, out recordcount);
        }

        /// <summary>
        /// Expands each pointfra row into 32 consecutive entries, one per selected column after
        /// point_id. Each entry's ID holds the point id and its X holds that column's value. A
        /// second pass writes the point's i and e from pointdata into Y and Z of the first entry of
        /// that point's block. recordcount counts entries, not rows, so two points give 64.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Bool)]
        public static bool GetSignalViewDataFull(int DbHash,
                                                 uint pointid_S,
                                                 uint pointid_E,
                                                 [Out, In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaPointId[] unmanagedArray,
                                                 int length,
                                                 out int recordcount)
        {
            logger.ConditionalTrace("> GetSignalViewDataFull {0}-{1} l={2}", pointid_S, pointid_E, length);
            // Set before the try so the out value is defined, as zero or as a partial count, when
            // a query throws.
            recordcount = 0;
            bool retVal = true;
            try
            {
                // When no connection exists for DbHash nothing is read, and the method still
                // returns true with recordcount 0.
                SQLiteConnection m_dbConnection = Database.GetConnection(DbHash);
                if (m_dbConnection != null)
                {
                    // The 32 columns after point_id come in a fixed order, and entry k of each
                    // block (k from 0 to 31) takes column k+1 of this list. Adding, removing or
                    // reordering a column shifts every block's contents.
                    String query = "SELECT ";
                    query += "   pf.point_id";
                    query += "  ,pf.f";
                    query += "  ,pf.cr";
                    query += "  ,pf.devicestatus";
                    query += "  ,pf.gainx";
                    query += "  ,pf.gainy";
                    query += "  ,pf.config2";
                    query += "  ,pf.lastedc";
                    query += "  ,pf.lastidc";
                    query += "  ,pf.ocp";
                    query += "  ,pf.date1";
                    query += "  ,pf.date2";
                    query += "  ,pf.bcr";
                    query += "  ,pf.z1";
                    query += "  ,pf.z2";
                    query += "  ,pf.f15";
                    query += "  ,pf.f16";
                    query += "  ,pf.cosx";
                    query += "  ,pf.sinx";
                    query += "  ,pf.cosy";
                    query += "  ,pf.siny";
                    query += "  ,pf.duration";
                    query += "  ,pf.f22";
                    query += "  ,pf.f23";
                    query += "  ,pf.cos3x";
                    query += "  ,pf.sin3x";
                    query += "  ,pf.cos3y";
                    query += "  ,pf.sin3y";
                    query += "  ,pf.data1";
                    query += "  ,pf.data2";
                    query += "  ,pf.fraquality";
                    query += "  ,pf.ohr";
                    query += "  ,pf.dummy";
                    query += " FROM";
                    query += "  pointfra pf";
                    query += " WHERE";
                    // Both bounds are inclusive, and the unsigned ids are formatted straight into
                    // the query text.
                    query += String.Format("  pf.point_id>={0} AND pf.point_id<={1}", pointid_S, pointid_E);

                    using (SQLiteCommand cmd = new SQLiteCommand(query, m_dbConnection))
                    {
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            int arrayIndex = 0; 
                            // The length test runs once per row, before that row's 32 entries are
                            // written.
                            while (reader.Read() && recordcount < length)
                            {
                                // Example: if point 7 is read first, indices 0 to 31 get ID 7 and
                                // X from f, cr, devicestatus and onward. Their Y and Z stay 0.0
                                // until the second pass.
                                for (int i = 0; i < 32; ++i)
                                {
                                    unmanagedArray[arrayIndex].ID = reader.GetDouble(0);
                                    unmanagedArray[arrayIndex].X = reader.GetDouble(i + 1);
                                    unmanagedArray[arrayIndex].Y = 0.0;
                                    unmanagedArray[arrayIndex].Z = 0.0;
                                    arrayIndex++;
                                    recordcount++;
                                }
                            }
                            reader.Close();
                        }
                    }

                    // volgorde in de pointdata tabel soms niet hetzelfde als in pointFRA dus hier mappen
                    query = "SELECT ";
                    query += "   pd.point_id";
                    query += "  ,pd.i";
                    query += "  ,pd.e";
                    query += " FROM";
                    query += "  pointdata pd";
                    query += " WHERE";
                    query += String.Format("  pd.point_id>={0} AND pd.point_id<={1}", pointid_S, pointid_E);
                    query += " ORDER BY";
                    // Ordering by ROWID returns pointdata rows in the order they were stored.
                    query += "   pd.ROWID, pd.point_id";

                    using (SQLiteCommand cmd = new SQLiteCommand(query, m_dbConnection))
                    {
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            // Restarts at the first entry. Each pointdata row then scans forward
                            // past entries whose ID differs from its point_id, so it lands on the
                            // first entry of that point's block.
                            int arrayIndex = 0;
                            while (reader.Read() && arrayIndex < length)
                            {
                                // IDs are compared as doubles, both sides coming from point_id
                                // read with GetDouble.
                                while (arrayIndex < recordcount && unmanagedArray[arrayIndex].ID != reader.GetDouble(0))
                                {
                                    ++arrayIndex;
                                }
                                if (arrayIndex >= recordcount)
                                {
                                    arrayIndex = 0;
                                    while (arrayIndex < recordcount && unmanagedArray[arrayIndex].ID != reader.GetDouble(0))
                                    {
                                        ++arrayIndex;
                                    }
                                    if (arrayIndex >= recordcount)
                                    {
                                        arrayIndex = 0;
                                        continue;
                                    }
                                }
                                unmanagedArray[arrayIndex].Y = reader.GetDouble(1);
                                unmanagedArray[arrayIndex].Z = reader.GetDouble(2);

                                // Stepping past the filled entry makes the next row's scan skip
                                // the rest of this block. Example: points 7 and 8 occupy indices
                                // 0–31 and 32–63, so the row for 7 fills index 0 and the row for 8
                                // scans from 1 to index 32.
                                ++arrayIndex;
                            }
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in either pass gives false, and entries already written stay in the
                // caller's array.
                retVal = false;
                logger.Fatal(ex, "Exception in QueryXYZ");
            }
            logger.ConditionalTrace("< GetSignalViewDataFull {0} count={1}", retVal.ToString(), recordcount);
            return retVal;
        }

        /// <summary>
        /// Reads three pointfra columns named by the caller as X, Y and Z for every row of the
        /// table. Each name must be an existing pointfra column; otherwise the out values become
        /// null and 0 and false is returned without querying. The names are quoted as identifiers,
        /// and the query goes to QueryXYZNew, which sets the out array and count.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Bool)]
        public static bool GetXYZpointfra( int DbHash,
                                           [MarshalAs(UnmanagedType.BStr)] string X,
                                           [MarshalAs(UnmanagedType.BStr)] string Y,
                                           [MarshalAs(UnmanagedType.BStr)] string Z,
                                           out GarteniaPoint[] unmanagedArray,
                                           out int recordcount)
        {
            logger.ConditionalTrace("> GetXYZpointfra {0} {1} {2}", X, Y, Z);
            if (!IsPointFraColumn(DbHash, X) || !IsPointFraColumn(DbHash, Y) || !IsPointFraColumn(DbHash, Z))
            {
                unmanagedArray = null;
                recordcount = 0;
                logger.Error("GetXYZpointfra: unknown column in {0}, {1}, {2}", X, Y, Z);
                return false;
            }
            // There is no WHERE clause, so every pointfra row is read.
            string query = "SELECT " + QuoteColumn(X) + ", " + QuoteColumn(Y) + ", " + QuoteColumn(Z) + " FROM pointfra";
            bool retVal = QueryXYZNew(DbHash, query, out unmanagedArray, out recordcount, null, null);
            logger.ConditionalTrace("< GetXYZpointfra {0} l={1}", retVal.ToString());
            return retVal;
        }

        private static bool IsPointFraColumn(int dbHash, string column)
        {
            if (string.IsNullOrEmpty(column))
            {
                return false;
            }
            try
            {
                SQLiteConnection conn = Database.GetConnection(dbHash);
                if (conn == null)
                {
                    return false;
                }
                using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA table_info(pointfra)", conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (string.Equals(reader.GetString(1), column, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in IsPointFraColumn");
            }
            return false;
        }

        /// <summary>
        /// Wraps the name in double quotes and doubles any double quote inside it, so a"b becomes
        /// "a""b" and SQLite reads it as one identifier.
        /// </summary>
        private static string QuoteColumn(string column)
        {
            return "\"" + column.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Looks up v in the method table for the measurement, matching k against key without
        /// regard to case by applying UPPER to both sides. Single quotes in key are doubled so the
        /// key stays inside its string literal. The callback receives the text only when
        /// ExecuteScalar reports success.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Bool)]
        public static bool GetMethodInfo(int DbHash, int MeasurementID, [MarshalAs(UnmanagedType.BStr)] string key, StringCallBack value)
        {
            logger.ConditionalTrace("> GetMethodInfo ID={0} Key={1} ", MeasurementID, key);
            string query = string.Format("SELECT v FROM method where measurement_id = {0} and UPPER(k) = UPPER('{1}')", MeasurementID, key?.Replace("'", "''"));
            var retVal = ExecuteScalar(DbHash, query, out String str);
            if (retVal)
            {
                value(str);
            }
            logger.ConditionalTrace("< GetMethodInfo {0} value={1}", retVal.ToString(), value);
            return retVal;
        }

        /// <summary>
        /// Counts a measurement's impedance parts. Method "Impedance" gives 1. The CycliScan or
        /// Mixed Mode technique gives the number of this measurement's parts that have points and
        /// whose level is one of the EIS scan keys. Anything else gives 0 and still returns true. The Method test runs first,
        /// so it wins over Technique.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Bool)]
        public static bool GetNumberOfImpedanceParts(int dbHash, int measurementId, out int count)
        {
            logger.ConditionalTrace("> GetNumberOfImpedanceParts");
            bool retval = true;
            count = 0;
            if (DbConnectionList[dbHash].Measurement[measurementId].Method == "Impedance")
            {
                count = 1;
            }
            else if (IsCycliscanMethod(dbHash, measurementId))
            {
                // The keys of CycliScanTasks whose Tech equals "EIS" are used as levels. Keys 2
                // and 5 give "level IN (2,5)".
                var eisScans = DbConnectionList[dbHash].CycliScanTasks
                    .Where(c => c.Value.Tech.Equals("EIS"))
                    .Select(c => c.Key)
                    .ToList();

                var inStatement = String.Join(",", eisScans);

                UInt32 value = 0;
                retval = ExecuteScalar(dbHash, "SELECT count(DISTINCT part.measurementpart_id) FROM measurementpart AS part INNER JOIN point AS p ON p.measurementpart_id = part.measurementpart_id WHERE part.measurement_id = " + measurementId + " AND part.level IN (" + inStatement + ")", ref value);
                if (retval)
                {
                    // The unsigned scalar is cast to int only after the query succeeded, so count
                    // stays 0 on failure.
                    count = (int)value;
                }
            }
            else if (IsMixedModeMethod(dbHash, measurementId))
            {
                // Mixed Mode takes its levels from the measurement's own stages flagged EISScan
                // instead of from CycliScanTasks.
                var eisScans = DbConnectionList[dbHash].Measurement[measurementId].MixedModeStages
                    .Where(c => c.Value.EISScan)
                    .Select(c => c.Key)
                    .ToList();

                var inStatement = String.Join(",", eisScans);

                UInt32 value = 0;
                retval = ExecuteScalar(dbHash, "SELECT count(DISTINCT part.measurementpart_id) FROM measurementpart AS part INNER JOIN point AS p ON p.measurementpart_id = part.measurementpart_id WHERE part.measurement_id = " + measurementId + " AND part.level IN (" + inStatement + ")", ref value);
                if (retval)
                {
                    count = (int)value;
                }
            }
       
            logger.ConditionalTrace("< GetNumberOfImpedanceParts {0} count={1}", retval.ToString(), count);
            return retval;
        }

        /// <summary>
        /// Technique, not Method, selects these two branches, and the string comparisons are exact
        /// and case-sensitive.
        /// </summary>
        private static bool IsCycliscanMethod(int dbHash, int measurementId)
        {
            return DbConnectionList[dbHash].Measurement[measurementId].Technique == "CycliScan";
        }

        private static bool IsMixedModeMethod(int dbHash, int measurementId)
        {
            return DbConnectionList[dbHash].Measurement[measurementId].Technique == "Mixed Mode";
        }

        /// <summary>
        /// Fills parts with each impedance part's measurementpart id and its first and last point
        /// ids, using the same branch order as GetNumberOfImpedanceParts. For CycliScan and Mixed
        /// Mode it returns true only when the entries written equal length. A write past the
        /// array's end throws, is logged and gives false. Any other method or technique leaves
        /// parts untouched and returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Bool)]
        public static bool GetImpedanceParts(int dbHash, int measurementId, [Out, In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] ImpedancePart[] parts, int length)
        {
            logger.ConditionalTrace("> GetImpedanceParts");
            bool retval = false;
            try
            {
                if (DbConnectionList[dbHash].Measurement[measurementId].Method == "Impedance")
                {
                    SQLiteConnection m_dbConnection = Database.GetConnection(dbHash);
                    // Without GROUP BY, MIN and MAX run over every point of every part of the
                    // measurement. One row comes back, so only parts[0] is written, and its
                    // measurementpart_id comes from one of the matching rows.
                    string query = string.Format("SELECT p.measurementpart_id, MIN(point_id) AS start, MAX(point_id) AS end FROM point AS p INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id \r\n" +
                                                            "WHERE part.measurement_id = {0}\r\n" +
                                                            "  ", measurementId);
                    using (SQLiteCommand command = new SQLiteCommand(query, m_dbConnection))
                    {
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                parts[0].MeasurementPartId = reader.GetInt32(0);
                                parts[0].PointIdStart = reader.GetInt32(1);
                                parts[0].PointIdEnd = reader.GetInt32(2);
                                // The Impedance branch does not compare against length.
                                retval = true;
                            }
                        }
                    }
                }
                else if (IsCycliscanMethod(dbHash, measurementId))
                {
                    var eisScans = DbConnectionList[dbHash].CycliScanTasks
                        .Where(c => c.Value.Tech.Equals("EIS"))
                        .Select(c => c.Key)
                        .ToList();

                    var m_dbConnection = GetConnection(dbHash);

                    // index runs across all levels, so each level's parts follow the previous
                    // level's in the order the keys were listed.
                    var index = 0;
                    foreach (var item in eisScans)
                    {
                        // Per level, GROUP BY gives one row per part with its lowest and highest
                        // point id. The inner join drops parts that have no points.
                        var query = String.Format(
                            @"SELECT p.measurementpart_id, MIN(point_id) AS start, MAX(point_id) AS end FROM point AS p
INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id AND part.level = {0}
WHERE part.measurement_id = {1}
GROUP BY p.measurementpart_id"
                            , item, measurementId);

                        using (SQLiteCommand command = new SQLiteCommand(query, m_dbConnection))
                        {
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    parts[index].MeasurementPartId = reader.GetInt32(0);
                                    parts[index].PointIdStart = reader.GetInt32(1);
                                    parts[index].PointIdEnd = reader.GetInt32(2);
                                    index++;
                                }
                            }
                        }
                    }

                    // Example: two EIS levels with three and two parts leave index at 5, so only a
                    // length of 5 returns true.
                    retval = index == length;
                }
                else if (IsMixedModeMethod(dbHash, measurementId))
                {
                    // Same steps as the CycliScan branch, but the levels come from the
                    // measurement's stages flagged EISScan.
                    var eisScans = DbConnectionList[dbHash].Measurement[measurementId].MixedModeStages
                        .Where(c => c.Value.EISScan)
                        .Select(c => c.Key)
                        .ToList();

                    var m_dbConnection = GetConnection(dbHash);

                    var index = 0;
                    foreach (var item in eisScans)
                    {
                        var query = String.Format(
                            @"SELECT p.measurementpart_id, MIN(point_id) AS start, MAX(point_id) AS end FROM point AS p
INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id AND part.level = {0}
WHERE part.measurement_id = {1}
GROUP BY p.measurementpart_id"
                            , item, measurementId);

                        using (SQLiteCommand command = new SQLiteCommand(query, m_dbConnection))
                        {
                            using (SQLiteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    parts[index].MeasurementPartId = reader.GetInt32(0);
                                    parts[index].PointIdStart = reader.GetInt32(1);
                                    parts[index].PointIdEnd = reader.GetInt32(2);
                                    index++;
                                }
                            }
                        }
                    }

                    retval = index == length;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetImpedanceParts");
            }
            logger.ConditionalTrace("< GetImpedanceParts {0}", retval.ToString(), length);
            return retval;
        }

        /// <summary>
        /// Deletes the measurement's type 6 analysis rows from the calculation database, and
        /// returns true even when nothing matched. The child tables reference analysis with ON
        /// DELETE CASCADE, which SQLite applies only when foreign key enforcement is on for the
        /// connection.
        /// </summary>
        public static bool ClearFittingAnalysis(int dbHash, int measurementId)
        {
            bool retval = true;
            try
            {
                String query = string.Format(@"DELETE FROM analysis WHERE measurement_id={0} AND type=6", measurementId);
                SQLiteConnection m_dbConnection = Database.GetCalcDBConnection(dbHash);

                using (SQLiteCommand command = new SQLiteCommand(query, m_dbConnection))
                {
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                retval = false;
                logger.Error(ex, "Exception in ClearFittingAnalysis");
            }
            return retval;
        }

        /// <summary>
        /// Replaces id_array with the distinct analysis ids of the measurement that own at least
        /// one analysis_FitData row, or an empty array when there are none. On an exception it
        /// logs, leaves id_array unchanged and returns false.
        /// </summary>
        public static bool GetAnalasysIDS(int dbHash, int measurementId, ref int[] id_array)
        {
            try
            {
                String query = @"SELECT DISTINCT(a.analysis_id) FROM analysis_FitData AS af INNER JOIN analysis AS a ON a.analysis_id = af.analysis_id " +
                    String.Format("WHERE a.measurement_id={0}", measurementId);

                List<int> IDS = new List<int>();
                RunQueryReader(GetCalcDBConnection(dbHash), query, (reader) =>
                {
                    while (reader.Read())
                    {
                        IDS.Add(reader.GetInt32(0));
                    }

                });
               
                id_array = IDS.ToArray();

                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetAnalasysIDS");
                return false;
            }
        }
        /// <summary>
        /// Loads the id and description of every fit setting, whatever the measurement, then groups
        /// the measurement's analysis ids by their analysisfit_id. Example: rows (3, 7) and (3, 9)
        /// give 3 → [7, 9]. An exception is logged and whatever was collected is still returned, so
        /// the result is never null.
        /// </summary>
        public static FitBreakdown  GetFitBreakdown(int dbHash, int measurementId)
        {
            Dictionary<int, string> fitInfo = new Dictionary<int, string>();
            Dictionary<int, List<int>> idsPerFitID = new Dictionary<int, List<int>>();
            try
            {

                var dbConnection = GetCalcDBConnection(dbHash);
                var query = @"SELECT analysisfit_id, description FROM analysis_FitSettings";
                RunQueryReader(dbConnection, query, (reader) =>
                {
                    while (reader.Read())
                    {
                        fitInfo.Add(reader.GetInt32(0), reader.GetString(1));
                    }

                });

                var query2 = String.Format(@"SELECT analysisfit_id, analysis_id  FROM analysis WHERE  measurement_id={0}", measurementId);
                RunQueryReader(dbConnection, query2, (reader) =>
                {
                    while (reader.Read())
                    {

                        int fid = reader.GetInt32(0);
                        // A fit id's list is created on its first row, and ids are appended in the
                        // order the rows arrive.
                        if (!idsPerFitID.ContainsKey(fid)) idsPerFitID.Add(fid, new List<int>());
                        idsPerFitID[fid].Add(reader.GetInt32(1));
                    }
                });

              
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetAnalasysIDS");

            }
            var fitBreakDown = new FitBreakdown
            {
                fitInfo = fitInfo,
                idsPerFitID = idsPerFitID
            };
            return fitBreakDown;
        }

        public static bool HasFittingAnalysis(int dbHash, int measurementId)
        {
            return HasFittingAnalysisInner(dbHash, measurementId);
        }

        /// <summary>
        /// SELECT 1 yields 1 when at least one type 6 analysis row exists for the measurement and
        /// null when none does. Null, DBNull and any exception therefore all give false.
        /// </summary>
        public static bool HasFittingAnalysisInner(int dbHash, int measurementId)
        {
            bool retval = false;
            try
            {
                String query = String.Format(@"SELECT 1 FROM analysis WHERE measurement_id={0} AND type=6", measurementId);
                SQLiteConnection m_dbConnection = Database.GetCalcDBConnection(dbHash);

                using (SQLiteCommand command = new SQLiteCommand(query, m_dbConnection))
                {
                    Object o = command.ExecuteScalar();
                    if (o != null && DBNull.Value != o)
                    {
                        long i = Convert.ToInt64(o);
                        if (i > 0)
                        {
                            retval = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                retval = false;
                logger.Error(ex, "Exception in HasFittingAnalysis");
            }
            return retval;
        }

        /// <summary>
        /// Creates the fitting tables in the calculation database only where they are missing, so
        /// calling it again leaves existing tables and data alone. All statements go in one command
        /// text, and failures are only logged.
        /// </summary>
        public static void CreateFittingTables(int dbHash)
        {
            logger.ConditionalTrace("> CreateFittingTables");
            try
            {
                SQLiteConnection m_dbConnection = Database.GetCalcDBConnection(dbHash);
                // analysis_data holds key–value pairs per analysis. analysis_FitData,
                // analysis_FitTime and analysis_FitKk hold numbered rows keyed by (analysis_id,
                // analysis_row), with each FitData prefix stored in three columns _1 to _3.
                String query = @"
CREATE TABLE IF NOT EXISTS analysis (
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
                var command = new SQLiteCommand(query, m_dbConnection);
                command.ExecuteScalar();

            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in CreateFittingTables");
            }
            logger.ConditionalTrace("< CreateFittingTables");
        }

        /// <summary>
        /// path is joined directly to "config.sqlite", so it must end with a directory separator:
        /// "dir\" gives "dir\config.sqlite". The first call creates the connection, a later call
        /// replaces it when its file name does not start with path, and a closed connection is
        /// reopened. Errors are only logged.
        /// </summary>
        public static void CreateConfigDB(String path)
        {
            logger.ConditionalTrace("> CreateConfigDB in {0}", path);
            String s_path = path + "config.sqlite";
            try
            {
                if (ConfigDBConnection == null)
                {
                    InitConfigDB(s_path);
                }
                else
                {
                    // This is a prefix test, so a connection whose file lies in a folder below
                    // path is kept as it is.
                    if (!ConfigDBConnection.FileName.StartsWith(path))
                    {
                        logger.ConditionalDebug("Path changed form {0} to {1}", ConfigDBConnection.FileName.Replace("config.sqlite", ""), path);
                        InitConfigDB(s_path);
                    }
                    // InitConfigDB leaves its connection open, so this reopen matters only for a
                    // connection that is kept.
                    if (ConfigDBConnection.State == ConnectionState.Closed)
                    {
                        ConfigDBConnection.Open();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in CreateConfigDB");
            }
            logger.ConditionalTrace("< CreateConfigDB");
        }

        /// <summary>
        /// Existence is tested before Open because opening creates a missing file. create is
        /// therefore true only for a brand-new file, and the default row is inserted once and never
        /// added to an existing configuration. The table has the same columns as
        /// analysis_FitSettings in the calculation database.
        /// </summary>
        private static void InitConfigDB(String db)
        {
            bool create = !File.Exists(db);
            SQLiteConnectionStringBuilder m_dbConnectionString = new SQLiteConnectionStringBuilder { Version = 3, DataSource = db };
            ConfigDBConnection = new SQLiteConnection(m_dbConnectionString.ConnectionString);
            ConfigDBConnection.Open();
            String query = @"
CREATE TABLE IF NOT EXISTS analysis_FitSettings(
    analysisfit_id      integer NOT NULL,
    Description         varchar(255) NOT NULL,
    Data                blob,
    PRIMARY KEY(analysisfit_id)
);";
            var command = new SQLiteCommand(query, ConfigDBConnection);
            // Runs the CREATE statement; the returned value is ignored.
            command.ExecuteScalar();
            

            if (create)
            {
                // analysisfit_id is left out and, being the table's single integer primary key,
                // gets the next rowid. The row's description is R1(C1R2), and its Data is a fixed
                // binary literal stored as given.
                query = @"INSERT INTO analysis_FitSettings ('Description', 'Data') VALUES ('R1(C1R2)',
X'52312b43312a5232000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000003130303b3130303b31452d36000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000302e303030313b302e303030313b31452d3133000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000031303030303030303030303030303b31303030303030303030303030303b313000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000303b303b300000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000050000007b14ae47e17a843f0000000000408f40000000000000f03f0000000001000000000000000100000000303b323b303b303b303b303b303b303b313b313b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b303b302020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020202020');";
                command = new SQLiteCommand(query, ConfigDBConnection);
                command.ExecuteScalar();

            }
        }
    }
}
