/*
 * Loads per-measurement metadata from a measurement SQLite database into the cached entry for a
 * database hash, reports the device state from the newest point row, and runs DRT analysis through
 * an external tool placed beside the executing assembly. InitDatabaseInfo builds a MeasurementData
 * from pivoted method key/value rows, then GetDataPartsID sets its flags and the sibling .calc
 * database supplies the last calculated point ids. DtrAnalyseProcess works in a fixed order: check
 * the tool exists, create the tables, delete stale files, export impedance rows to a text file,
 * run the tool and wait, insert a drt_Analyse row to get its id, parse the output into tables,
 * then store the L and R lines. The run type parsed from the parameter string picks the Simple or
 * HBT variant for table creation, parsing, counting and reading.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using NLog;
using CyvaLix.DataTransform.Interfaces;
using CyvaLix.DataTransform.Class;
using CyvaLix.DataTransform;
using System.Globalization;
using System.Collections.Concurrent;

namespace CyvaLix
{
    public static partial class Database
    {
        /// <summary>
        /// Adds or completes the cached MeasurementData for one measurement of the database keyed
        /// by dbHash. Every exception is caught and logged, so the caller never sees a failure, and
        /// the cache can be left partly filled, for example with the entry added but its finished
        /// flag or calculated ids not yet set.
        /// </summary>
        private static void InitDatabaseInfo(int dbHash, int measurementID)
        {
            logger.ConditionalTrace("> InitDatabaseInfo with measurementID {0}", dbHash);

            try
            {
                // A database without a "method" table is treated as having no measurement
                // information, and nothing is cached.
                GarteniaDatabaseInfo dbinfo = DbConnectionList[dbHash];
                if (dbinfo != null && DatabaseHasTable(dbinfo.DBConnection, "method"))
                {
                    // The method table holds key/value rows. MAX(CASE ...) folds them into one row
                    // with a column per key, and a missing key yields '' because any stored text
                    // sorts above ''. For example, rows (Method, X) and (BiStat, true) give Method
                    // X, Technique '' and BiStat 'true'.
                    string query = string.Format(@"SELECT m.measurement_id,
                                    MAX(CASE WHEN m.k = 'Method' THEN m.v ELSE '' END) AS 'Method',
	                                MAX(CASE WHEN m.k = 'Technique' THEN m.v ELSE '' END) AS 'Technique',
                                    MAX(CASE WHEN m.k = 'BiStat' THEN m.v ELSE '' END) AS 'BiStat'
                                FROM method m
                                WHERE m.measurement_id={0}", measurementID);
                    using (var command = new SQLiteCommand(query, dbinfo.DBConnection))
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                int theMeasurementID = reader.GetInt32(0);
                                string theMethod = reader.GetString(1);
                                string theTechnique = reader.GetString(2);
                                string theBiState = reader.GetString(3);

                                // BiStat counts as set only when the stored text is exactly
                                // "true"; the comparison is case-sensitive.
                                DataMeaningType dataMeaning = TranslateDataMeaning(theMethod, theTechnique, theBiState=="true");

                                // A new entry starts unfinished, with -1 in the three
                                // last-calculated fields to mean nothing has been calculated yet,
                                // and with no DataParts flags. GetDataPartsID and the later
                                // queries fill these in.
                                MeasurementData measData = new MeasurementData()
                                {
                                    DataMeaning = dataMeaning,
                                    Method = theMethod,
                                    Technique = theTechnique,
                                    Finished = false,
                                    LastCalculatedPointID = -1,
                                    LastCalculatedHarmonicPointID = -1,
                                    LastCalculatedUserCycle = -1,
                                    DataParts = 0,
                                    NumberOfAnalogInputs = 0
                                };
                                // TryAdd leaves an existing entry for this id untouched, so
                                // calling this method again does not reset progress already
                                // recorded on it.
                                dbinfo.Measurement.TryAdd(theMeasurementID, measData);
                            }
                        }
                    }

                    // This must run after the entry is added, because GetDataPartsID returns at
                    // once when the measurement id is not in the cache.
                    GetDataPartsID(dbHash, measurementID);

                    // Update the status of the measurement
                    query = string.Format("SELECT measurement_id, end_time FROM measurement WHERE measurement_id={0}", measurementID);
                    using (var command = new SQLiteCommand(query, dbinfo.DBConnection))
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                int theMeasurementID = reader.GetInt32(0);
                                // A measurement counts as finished as soon as its end_time is
                                // non-null.
                                Boolean theFinished = !reader.IsDBNull(1);
                                // The indexer expects the entry added above. If the id is absent,
                                // the resulting exception ends up in the outer catch.
                                dbinfo.Measurement[theMeasurementID].Finished = theFinished;
                            }
                        }
                    }

                    // The count check looks at the whole cache for this database, not only at the
                    // requested measurement.
                    if (dbinfo.Measurement.Count > 0 && IsCycliscanMethod(dbHash, measurementID))
                    {
                        GetCycliScanData(dbHash, measurementID);
                    }

                    GetMixedModeData(dbHash, measurementID);
                    

                    // Calculated results live in a sibling file whose name is the .idf path with
                    // ".idf" replaced by ".calc", for example "C:\data\run.idf" becomes
                    // "C:\data\run.calc". Replace changes every occurrence in the full path, not
                    // just the extension.
                    if (File.Exists(dbinfo.DBConnection.FileName.Replace(".idf", ".calc")))
                    {
                        // The connection is closed once both tables have been checked.
                        SQLiteConnection calcConn = GetCalcDBConnection(dbHash);
                        if (ExistsTable("calculated", calcConn))
                        {
                            query = @"SELECT MAX(point_id) FROM calculated";
                            using (var command = new SQLiteCommand(query, calcConn))
                            {
                                object scalarValue = command.ExecuteScalar();
                                // MAX over an empty table returns NULL, which arrives as DBNull,
                                // so the -1 markers are kept.
                                if (scalarValue != null && DBNull.Value != scalarValue)
                                {
                                    int lastPointId = Convert.ToInt32(scalarValue);
                                    // The highest calculated point id is written to every cached
                                    // measurement of this database, not only the requested one.
                                    foreach (KeyValuePair<int, MeasurementData> entry in dbinfo.Measurement)
                                    {
                                        entry.Value.LastCalculatedPointID = lastPointId;
                                    }
                                }
                            }
                        }
                        if (ExistsTable("harmonics", calcConn))
                        {
                            query = @"SELECT MAX(point_id) FROM harmonics";
                            using (var command = new SQLiteCommand(query, calcConn))
                            {
                                object scalarValue = command.ExecuteScalar();
                                if (scalarValue != null && DBNull.Value != scalarValue)
                                {
                                    int lastPointId = Convert.ToInt32(scalarValue);
                                    // Unlike the calculated table, the harmonics maximum is stored
                                    // only on the requested measurement.
                                    dbinfo.Measurement[measurementID].LastCalculatedHarmonicPointID = lastPointId;
                                }
                            }
                        }
                        calcConn.Close();
                    }
                }
                else
                {
                    logger.ConditionalTrace("< InitDatabaseInfo NO INFO {0}", dbHash);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "< InitDatabaseInfo with measurementID {0}", dbHash);
            }

            logger.ConditionalTrace("< InitDatabaseInfo {0}", dbHash);
        }

        /// <summary>
        /// Adds ExtraDataParts bit flags to a cached measurement with |=, so flags set by an
        /// earlier call are never cleared. For example, with pretreatment and ocp rows present,
        /// DataParts becomes Pretreatment | OCP.
        /// </summary>
        private static void GetDataPartsID(int dbHash, int measurement_ID)
        {
            logger.ConditionalTrace("> GetDataPartsID {0}", dbHash);

            // Nothing happens for a measurement that InitDatabaseInfo has not cached.
            if (!DbConnectionList[dbHash].Measurement.ContainsKey(measurement_ID)) return;

            MeasurementData measData = DbConnectionList[dbHash].Measurement[measurement_ID];

            if (TableHasData(DbConnectionList[dbHash].DBConnection, measurement_ID, "pretreatment"))
            {
                measData.DataParts |= ExtraDataParts.Pretreatment;
            }
            if (TableHasData(DbConnectionList[dbHash].DBConnection, measurement_ID, "ocp"))
            {
                measData.DataParts |= ExtraDataParts.OCP;
            }
            // This check uses the overload without a measurement id, so any rows in pointdata set
            // OSC for every measurement that passes through here.
            if (TableHasData(DbConnectionList[dbHash].DBConnection, "pointdata"))
            {
                measData.DataParts |= ExtraDataParts.OSC;
            }
            // The technique must match this exact text, including case.
            if (measData.Technique == "Corrosion Rate Monitor")
            {
                measData.DataParts |= ExtraDataParts.CorrosionRateMonitor;
            }

            // Either a system cycle or a user cycle above 1 marks the measurement as multi-cycle.
            // For example, MAX(cycle)=1 and MAX(usercycle)=3 still set MulitCycle.
            string query = string.Format(@"SELECT MAX(cycle) FROM measurementpart WHERE measurement_id={0}", measurement_ID);

            // The same variable receives both maxima, and the flag is checked right after each
            // query.
            uint maxCycle = 0;
            if (ExecuteScalar(dbHash, query, ref maxCycle))
            {
                if (maxCycle > 1)
                {
                    measData.DataParts |= ExtraDataParts.MulitCycle;
                }
            }
            query = string.Format(@"SELECT MAX(usercycle) FROM measurementpart WHERE measurement_id={0}", measurement_ID);
            if (ExecuteScalar(dbHash, query, ref maxCycle))
            {
                if (maxCycle > 1)
                {
                    measData.DataParts |= ExtraDataParts.MulitCycle;
                }
            }

            // BiStat is read again through GetMethodParam rather than taken from the pivot query
            // in InitDatabaseInfo.
            string strBistat = GetMethodParam(DbConnectionList[dbHash].DBConnection, measurement_ID, "BiStat");
            if (strBistat == "true")
            {
                measData.DataParts |= ExtraDataParts.BiPot;
            }

            string strAnalogInputCount = GetMethodParam(DbConnectionList[dbHash].DBConnection, measurement_ID, "Data Options.AnalogInputData");
            // An empty value or "0" means there are no analog inputs. A value that fails to parse
            // leaves NumberOfAnalogInputs at 0, and "2" sets it to 2.
            if ((strAnalogInputCount.Length > 0) && (strAnalogInputCount != "0"))
            {
                int numberOfChannels;
                if (int.TryParse(strAnalogInputCount, out numberOfChannels))
                {
                    measData.NumberOfAnalogInputs = numberOfChannels;
                }
            }
            // Failure to detect channels is recorded as a single channel and logged, so it does
            // not stop the rest of initialisation.
            try
            {
                measData.MultiChannel = HasMultipleChannels(dbHash, measData, measurement_ID);
            }
            catch (Exception ex)
            {
                measData.MultiChannel = false;
                logger.Error(ex, "No channels founc");
            }
        }

        private static bool CheckWexChannel(int dbHash, int measurementID)
        {
            string query = "SELECT 1 FROM pragma_table_info('measurementpart') WHERE name='wexchannel'";

            return RunQuery(GetConnection(dbHash), query) != null;
        }
        private static bool CheckMuxChannel(int dbHash, int measurementID)
        {
            // This is the same column probe as CheckWexChannel, applied to muxchannel.
            string query = "SELECT 1 FROM pragma_table_info('measurementpart') WHERE name='muxchannel'";

            return RunQuery(GetConnection(dbHash), query) != null;
        }

        /// <summary>
        /// Returns true when the measurement's parts use more than one distinct wexchannel or
        /// muxchannel value. Each column is probed first, so a database whose measurementpart lacks
        /// a column skips that count. For example, wexchannel values 1, 1, 2 give a count of 2 and
        /// true.
        /// </summary>
        private static bool HasMultipleChannels(int dbHash, MeasurementData measurement, int measurementID)
        {
            try
            {
                uint channelCount = 0;

                if (CheckWexChannel(dbHash, measurementID))
                {
                    string query = string.Format(@"SELECT count(DISTINCT(wexchannel)) FROM measurementpart WHERE measurement_id={0}", measurementID);
                    ExecuteScalar(dbHash, query, ref channelCount);
                    if (channelCount > 1)
                    {
                        return true;
                    }
                }
                if (CheckMuxChannel(dbHash, measurementID))
                {
                    string query = string.Format(@"SELECT count(DISTINCT(muxchannel)) FROM measurementpart WHERE measurement_id={0}", measurementID);
                    // channelCount is reused here; the wexchannel count was 1 or less if control
                    // reaches this point.
                    ExecuteScalar(dbHash, query, ref channelCount);
                    if (channelCount > 1)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "No channels founc");
                return false;
            }
        }

        private static Boolean DatabaseHasTable(SQLiteConnection connection, string tableName)
        {
            // The table name is bound as a parameter. A match on sqlite_master in any row means
            // the table exists.
            string query = "SELECT name FROM sqlite_master WHERE type='table' AND name=@tableName";

            Boolean hasTable = false;
            using (var command = new SQLiteCommand(query, connection))
            {
                command.Parameters.AddWithValue("@tableName", tableName);
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        hasTable = true;
                    }
                }
            }
            return hasTable;
        }

        /// <summary>
        /// These public factories return new instances on each call. The BStr marshalling
        /// attributes on the string parameters let unmanaged callers pass BSTR strings.
        /// </summary>
        public static IDataTransform CreateAnalogDatatransform()
        {
            return new AnalogDataTransform();
        }

        public static IDataTransformList CreateDatatransformList()
        {
            return new DataTransformList<AnalogDataTransform>();
        }

        public static IDataTransformService GetAnalogDatatransformService([MarshalAs(UnmanagedType.BStr)] string transformText)
        {
            return new CyvaLix.DataTransform.Service.AnalogTransformService();
        }

        /// <summary>
        /// DataTransformConfig decides the transform type from the transform text.
        /// </summary>
        public static DataTransformType GetDatatransformType([MarshalAs(UnmanagedType.BStr)] string transformText)
        {
            return DataTransformConfig.GetTransformType(transformText);
        }

        public static DeviceState GetLatestState(int dbHash, ref int currentTask)
        {
            return GetLatestStateInternal(dbHash, ref currentTask);
        }

        /// <summary>
        /// Classifies the newest point row in the whole database, which is not filtered by
        /// measurement, and returns its measurementpart level through currentTask. With no
        /// connection or no points, the result is DeviceState.Error and currentTask is 0.
        /// </summary>
        public static DeviceState GetLatestStateInternal(int dbHash, ref int currentTask)
        {
            DeviceState state = DeviceState.Error;
            currentTask = 0;
            SQLiteConnection conn = GetConnection(dbHash);

            if (conn == null) { return state; }

            // Bit value 32 of statusbyte yields eovl and bit value 4 yields iovl. The task keys
            // are built from the part level, so level 2 joins 'Tasks.Label[2]', 'Tasks.Mode[2]'
            // and 'Tasks.Tech[2]'. A missing label defaults to 'CH', and a missing mode or tech
            // defaults to ''.
            string query = @"SELECT 
	                        (p.statusbyte & 32) == 32 as eovl,
                            (p.statusbyte & 4) == 4 as iovl,
	                        IFNULL(m_label.v, 'CH') as label,
	                        IFNULL(m_mode.v, '') as mode,
                            IFNULL(m_tech.v, '') as tech,
                            mp.level
                        FROM 
	                        point p
	                    LEFT JOIN measurementpart mp ON mp.measurementpart_id = p.measurementpart_id
	                    LEFT JOIN method m_label ON m_label.k = 'Tasks.Label['||mp.level||']'
                        LEFT JOIN method m_mode ON m_mode.k = 'Tasks.Mode[' || mp.level || ']'
                        LEFT JOIN method m_tech ON m_tech.k = 'Tasks.Tech[' || mp.level || ']'
                        ORDER BY
                            p.point_id DESC
                        LIMIT 1";

            using (var command = new SQLiteCommand(query, conn))
            {
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The SQLite comparisons return 1 or 0, so either overload bit set makes
                        // ovl true.
                        bool ovl = reader.GetInt32(0) == 1 || reader.GetInt32(1) == 1;
                        string label = reader.GetString(2);
                        string mode = reader.GetString(3);
                        string tech = reader.GetString(4);
                        currentTask = reader.GetInt32(5);

                        // The checks run in priority order: overload, then an EIS technique, then
                        // an OCP mode or a label starting with "N", then "CH", then "DCH". "DCH1"
                        // does not start with "CH", so it reaches DisCharging. A label matching
                        // none of them leaves the state as Error.
                        if (ovl)
                        {
                            state = DeviceState.OVL;
                        }
                        else if (tech.StartsWith("EIS"))
                        {
                            state = DeviceState.EIS;
                        }
                        else if (mode.StartsWith("OCP") || label.StartsWith("N"))
                        {
                            state = DeviceState.OCPorRest;
                        }
                        else if (label.StartsWith("CH"))
                        {
                            state = DeviceState.Charging;
                        }
                        else if (label.StartsWith("DCH"))
                        {
                            state = DeviceState.DisCharging;
                        }
                    }
                    else
                    {
                        logger.Debug("No state information found: {0}", conn.FileName);
                    }
                }
            }

            return state;
        }


        private static String DrtExeName()
        {
            return ("DRTtools.exe");
        }

        private static String DrtInput_FileName()
        {
            // The name is built from local time to the second, so two runs started within the same
            // second produce the same file name.
            return ("DRT_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
        }

        private static String DrtInput_Separator()
        {
            return (" ");
        }

        /// <summary>
        /// Returns the path ending in a separator. An empty path becomes "." plus the platform
        /// separator, and a path already ending in either separator is returned unchanged.
        /// Otherwise the last separator character found in the path is appended, so "C:/tools"
        /// becomes "C:/tools/". A path with no separator gets the platform default appended.
        /// </summary>
        private static String EnsureTerminatingDirectorySeparator(String path)
        {
            int count = path.Length;
            if (count == 0) return "." + Path.DirectorySeparatorChar;

            char ch = path[count - 1];
            if (ch == Path.DirectorySeparatorChar || ch == Path.AltDirectorySeparatorChar)
                return path;

            int index = path.LastIndexOfAny(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });
            if (index < 0)
                return path + Path.DirectorySeparatorChar;

            return path + path[index];
        }

        private static String GetDrtExePath()
        {
            // The tool and its input and output files are all resolved in the directory that holds
            // the executing assembly.
            String path1 = EnsureTerminatingDirectorySeparator(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            String path2 = path1 + DrtExeName();
            return (path2);
        }

        private static String GetDrtExePathFiles(String fileName)
        {
            String path1 = EnsureTerminatingDirectorySeparator(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            return (path1 + fileName);
        }

        /// <summary>
        /// Writes four mantissa decimals and an exponent of at least two digits, with '.' as the
        /// decimal point whatever the current culture. For example, 1234.5 becomes "1.2345E+03" and
        /// 0.000123 becomes "1.2300E-04".
        /// </summary>
        private static String FormatDrtInputValue(double value, NumberFormatInfo nfi)
        {
            return value.ToString("0.0000E+00", nfi);
        }

        private static double ConvertToDouble(String input, NumberFormatInfo nfi)
        {
            // Parses with the fixed format info, so '.' is read as the decimal point regardless of
            // the current culture.
            return Double.Parse(input, nfi);
        }

        /// <summary>
        /// A fresh format info with '.' as the decimal separator and ',' as the group separator,
        /// independent of the thread's culture.
        /// </summary>
        private static NumberFormatInfo GetNumberFormatInfo()
        {
            var nfi = new NumberFormatInfo();
            nfi.NumberGroupSeparator = ",";
            nfi.NumberDecimalSeparator = ".";
            return nfi;
        }

        /// <summary>
        /// Tool presence is the gate for both DtrAnalyseCan and DtrAnalyseProcess.
        /// </summary>
        private static Boolean DtrAnalyseCan_File()
        {
            return (File.Exists(GetDrtExePath()));
        }

        public static Boolean DtrAnalyseCan([MarshalAs(UnmanagedType.BStr)]ref String versionNo)
        {
            logger.ConditionalTrace("> DtrAnalyseCan");

            versionNo = "0.0.0.0"; // Default
            Boolean return1 = DtrAnalyseCan_File();

            if (return1)
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(GetDrtExePath());
                versionNo = fvi.FileVersion;
                logger.ConditionalTrace("  DtrAnalyseCan Version:{0}", versionNo);
            }

            logger.ConditionalTrace("< DtrAnalyseCan {0}", return1.ToString());
            return (return1);
        }

        /// <summary>
        /// Runs one DRT analysis over a measurement's impedance data and stores the results under a
        /// new drt_Analyse id returned in drtId. The return value is false when the tool is missing
        /// or either point-range query fails, but a failed range query still lets the export and
        /// the run go ahead.
        /// </summary>
        public static Boolean DtrAnalyseProcess(int    dbHash,
                                                int    measurementId,
                                                Boolean showCmd,
                                                [MarshalAs(UnmanagedType.BStr)]String drtParams,
                                                ref UInt32 drtId
                                               )
        {
            logger.ConditionalTrace("> DtrAnalyseProcess");    // Trace string

            Boolean return1 = DtrAnalyseCan_File();

            if (return1)
            {
                SQLiteConnection conn = GetConnection(dbHash);
                if (conn != null)
                {
                    // The parameter string is also saved in drt_Analyse, which lets later readers
                    // re-derive the run type from the stored row through DrtDbParams.
                    DrtRunType drtRunType = GetDrtRunType(drtParams);

                    // The tables are created before anything is written. Every CREATE uses IF NOT
                    // EXISTS, so repeated runs are harmless.
                    CreateDrtTables(conn, drtRunType);

                    // DRT Process write results to text files with generated names.
                    String drtInputFile = DrtInput_FileName();

                    // Clean up possible old files first
                    String targetFileToCreate = GetDrtExePathFiles(DrtOutput_FileNameEIS(drtInputFile, drtRunType, false));
                    // Stale outputs are deleted first because the parsing step reads any output
                    // file that exists. Without this, a leftover file with the same generated name
                    // could be read as this run's result if the tool produced nothing.
                    if (File.Exists(targetFileToCreate)) File.Delete(targetFileToCreate);

                    targetFileToCreate = GetDrtExePathFiles(DrtOutput_FileNameDRT(drtInputFile, drtRunType, false));
                    if (File.Exists(targetFileToCreate)) File.Delete(targetFileToCreate);

                    targetFileToCreate = GetDrtExePathFiles(drtInputFile);
                    if (File.Exists(targetFileToCreate)) File.Delete(targetFileToCreate);

                    if (!File.Exists(targetFileToCreate))
                    {
                        UInt32 point_s = 0;
                        UInt32 point_e = 0;
                        // The bounds are the lowest and highest point rowids across all parts of
                        // the measurement. The export below filters pointfra by this range, so any
                        // pointfra row whose point_id lies between the bounds is included.
                        String query = string.Format("SELECT MIN(rowid) FROM point WHERE measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE measurement_id={0})", measurementId);
                        return1 = ExecuteScalar(dbHash, query, ref point_s);
                        query = string.Format("SELECT MAX(rowid) FROM point WHERE measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE measurement_id={0})", measurementId);
                        // With &=, a failure in either bound query makes the method return false.
                        return1 &= ExecuteScalar (dbHash, query, ref point_e);

                        query = "SELECT pointfra.f, pointfra.Z1, pointfra.Z2 ";
                        query += string.Format(" FROM pointfra WHERE pointfra.point_id >= {0} and pointfra.point_id <= {1}", point_s, point_e);

                        using (var command = new SQLiteCommand(query, conn))
                        {
                            using (var reader = command.ExecuteReader())
                            {
                                String valuesReadFromDb = string.Empty;
                                NumberFormatInfo nfi = GetNumberFormatInfo();
                                // Each line holds frequency, Z1 and Z2 in scientific notation
                                // separated by one space, for example "1.0000E+03 2.5000E+01
                                // -3.1000E+00".
                                using (StreamWriter writer = File.CreateText(targetFileToCreate))
                                {
                                    while (reader.Read())
                                    {
                                        double f = reader.GetDouble(0);
                                        double z1 = reader.GetDouble(1);
                                        double z2 = reader.GetDouble(2);
                                        valuesReadFromDb = FormatDrtInputValue(f, nfi);
                                        valuesReadFromDb += DrtInput_Separator();
                                        valuesReadFromDb += FormatDrtInputValue(z1, nfi);
                                        valuesReadFromDb += DrtInput_Separator();
                                        valuesReadFromDb += FormatDrtInputValue(z2, nfi);
                                        writer.WriteLine(valuesReadFromDb);
                                    }
                                }
                            }
                        }
                        // Write frequency/impedance data and invoke processing

                        logger.ConditionalTrace("  DtrAnalyseProcess > DrtProcess");

                        // The input path is quoted so paths with spaces survive, and drtParams is
                        // appended unchanged. The console window is hidden unless showCmd is set.
                        Process myProc = new Process();
                        ProcessStartInfo myStartInfo = new ProcessStartInfo();
                        myProc.StartInfo = myStartInfo;
                        if (!showCmd) myProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        myProc.StartInfo.FileName = GetDrtExePath();
                        myProc.StartInfo.Arguments = "\"" + targetFileToCreate + "\" " + drtParams;
                        myProc.Start();

                        logger.ConditionalTrace("  DtrAnalyseProcess = " + myProc.StartInfo.Arguments);

                        // The calling thread blocks with no timeout until the tool exits, so its
                        // output files are complete before they are parsed.
                        if (myProc != null && !myProc.HasExited)
                        {
                            myProc.WaitForExit();
                        }

                        logger.ConditionalTrace("  DtrAnalyseProcess < DrtProcess");

                        // Write DRT DTA to DB
                        drtId = DrtWrite(dbHash,
                                         measurementId,
                                         point_s,
                                         point_e,
                                         drtParams);

                        String drt_L = string.Empty;
                        String drt_R = string.Empty;

                        // The output files are parsed into the run-type tables under drtId, and
                        // the L and R header lines come back for the final update.
                        DtrAnalyseProcess_Files(conn, drtId, drtRunType, drtInputFile, ref drt_L, ref drt_R);
                        DrtUpdate(dbHash,
                                  drtId,
                                  drt_L,
                                  drt_R);
                    }

                    // Clean up if user wants to
                    if (!showCmd)
                    {
                        // The input and output files stay on disk when showCmd was set.
                        targetFileToCreate = GetDrtExePathFiles(DrtOutput_FileNameEIS(drtInputFile, drtRunType, false));
                        if (File.Exists(targetFileToCreate)) File.Delete(targetFileToCreate);

                        targetFileToCreate = GetDrtExePathFiles(DrtOutput_FileNameDRT(drtInputFile, drtRunType, false));
                        if (File.Exists(targetFileToCreate)) File.Delete(targetFileToCreate);

                        targetFileToCreate = GetDrtExePathFiles(drtInputFile);
                        if (File.Exists(targetFileToCreate)) File.Delete(targetFileToCreate);
                    }
                }
            }

            logger.ConditionalTrace("< DtrAnalyseProcess {0}", return1.ToString());
            return (return1);
        }

        /// <summary>
        /// Creates drt_Analyse, where drt_id, declared integer with PRIMARY KEY, is SQLite's rowid
        /// alias and gets its value automatically on insert. An error is only logged, and the
        /// run-type specific tables are created either way.
        /// </summary>
        private static void CreateDrtTables(SQLiteConnection conn, DrtRunType drtRunType)
        {
            logger.ConditionalTrace("> CreateDrtTables");

            try
            {
                String query1 = @"CREATE TABLE IF NOT EXISTS drt_Analyse (
                                drt_id          integer NOT NULL,
                                
                                AnalyseDateTime varchar(255),    

                                measurement_id  integer NOT NULL,
                                point_s         integer NOT NULL, 
                                point_e         integer NOT NULL,
                                 
                                drt_params      varchar(255),   

                                drt_L           varchar(255),                   
                                drt_R           varchar(255),

                                PRIMARY KEY (drt_id) 
                            );";

                SQLiteCommand command = new SQLiteCommand(query1, conn);
                command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in CreateDrtTables");
            }

            CreateDrtTablesEis(conn, drtRunType);
            CreateDrtTablesDrt(conn, drtRunType);

            logger.ConditionalTrace("< CreateDrtTables");
        }

        /// <summary>
        /// Inserts a drt_Analyse row for one run, with "0" placeholders for drt_L and drt_R until
        /// DrtUpdate stores the parsed values. The new id is then read back as the table's largest
        /// drt_id.
        /// </summary>
        private static UInt32 DrtWrite(int    dbHash,
                                       int    measId,
                                       UInt32 point_s,
                                       UInt32 point_e,
                                       String drtparamsStr)
        {
            logger.ConditionalTrace("> DrtWrite {0} point {1} - {2}", measId, point_s, point_e);

            UInt32 drtId = 0;

            try
            {
                SQLiteConnection conn = GetConnection(dbHash);
                if (conn != null)
                {
                    String sqlText = "INSERT INTO drt_Analyse(measurement_id,  AnalyseDateTime,  point_s,  point_e, drt_params, drt_L, drt_R) VALUES (@measurement_id, @AnalyseDateTime, @point_s, @point_e, @drt_params, @drt_L, @drt_R)";
                    using (var command = new SQLiteCommand(sqlText, conn))
                    {
                        command.Parameters.Add("@measurement_id", DbType.Int32).Value = measId;
                        command.Parameters.Add("@AnalyseDateTime", DbType.String).Value = ConvertDateTime(DateTime.Now);
                        command.Parameters.Add("@point_s", DbType.Int32).Value = point_s;
                        command.Parameters.Add("@point_e", DbType.Int32).Value = point_e;
                        command.Parameters.Add("@drt_params", DbType.String).Value = drtparamsStr;
                        command.Parameters.Add("@drt_L", DbType.String).Value = "0";
                        command.Parameters.Add("@drt_R", DbType.String).Value = "0";

                        command.ExecuteNonQuery();
                    }

                    // Because drt_id is assigned by SQLite, the largest id right after the insert
                    // is taken as this insert's id.
                    ExecuteScalar(dbHash, "SELECT MAX(drt_id) FROM drt_Analyse", ref drtId);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in DrtWrite");
            }

            logger.ConditionalTrace("< DrtWrite {0}", drtId.ToString());
            return (drtId);  // 0 is reserved for error indication
        }

        /// <summary>
        /// Stores the parsed L and R header lines on the row DrtWrite created. Errors are logged as
        /// fatal and are not passed on.
        /// </summary>
        private static void DrtUpdate(int dbHash,
                                      UInt32 drtId,
                                      String drt_L,
                                      String drt_R)
        {
            logger.ConditionalTrace("> DrtUpdate {0} drtId {1} - {2} - {3}", drtId, drt_L, drt_R);

            UInt32 dummy = 0;

            try
            {
                SQLiteConnection conn = GetConnection(dbHash);
                if (conn != null)
                {
                    String sqlText = "UPDATE drt_Analyse SET drt_L = @drt_L, drt_R = @drt_R WHERE drt_id = @drt_id";
                    using (var command = new SQLiteCommand(sqlText, conn))
                    {
                        command.Parameters.Add("@drt_L", DbType.String).Value = drt_L;
                        command.Parameters.Add("@drt_R", DbType.String).Value = drt_R;
                        command.Parameters.Add("@drt_id", DbType.Int64).Value = drtId;
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in DrtUpdate");
            }

            logger.ConditionalTrace("< DrtUpdate {0}", dummy.ToString());
        }

        /// <summary>
        /// The EIS output is parsed first and the DRT output second; only the DRT step supplies the
        /// L and R lines.
        /// </summary>
        private static void DtrAnalyseProcess_Files(SQLiteConnection conn, UInt32 drtId, DrtRunType drtRunType, String baseFile, ref String drt_L, ref String drt_R)
        {
            logger.ConditionalTrace("> DtrAnalyseProcess_Files");    // Trace string

            DtrAnalyseProcess_FileEis(conn, drtId, drtRunType, baseFile);

            DtrAnalyseProcess_FileDrt(conn, drtId, drtRunType, baseFile, ref drt_L, ref drt_R);

            logger.ConditionalTrace("< DtrAnalyseProcess_Files");    // Trace string
        }

        /// <summary>
        /// A run type other than Simple or HBT creates no DRT tables.
        /// </summary>
        private static void CreateDrtTablesDrt(SQLiteConnection conn, DrtRunType drtRunType)
        {
            logger.ConditionalTrace("> CreateDrtTablesDrt");
            if (drtRunType == DrtRunType.DRT_Simple) CreateDrtTablesDrt_Simple(conn);
            else if (drtRunType == DrtRunType.DRT_HBT) CreateDrtTablesDrt_HBT(conn);
            logger.ConditionalTrace("< CreateDrtTablesDrt");
        }

        /// <summary>
        /// The run type is re-derived from the parameters stored for drtId. A type other than
        /// Simple or HBT returns false and leaves querySize unchanged.
        /// </summary>
        public static Boolean DrtDataRead_DrtCount(int     dbHash,
                                                   UInt32  drtId,
                                                   ref UInt32  querySize)
        {
            logger.ConditionalTrace("> DrtDataRead_DrtCount {0}", drtId);

            String params1 = DrtDbParams(dbHash, drtId);
            DrtRunType drtRunType = GetDrtRunType(params1);

            Boolean result1 = false;

            if (drtRunType == DrtRunType.DRT_Simple)  result1 = DrtDataRead_DrtCount_Simple(dbHash, drtId, ref querySize);
            else if (drtRunType == DrtRunType.DRT_HBT) result1 = DrtDataRead_DrtCount_HBT(dbHash, drtId, ref querySize);

            logger.ConditionalTrace("< DrtDataRead_DrtCount {0} size={1}", result1.ToString(), querySize);

            return result1;
        }

        /// <summary>
        /// The debug-file check picks which output file name to read. If that file is missing, the
        /// run stores no rows, and drt_L and drt_R keep the values passed in.
        /// </summary>
        private static void DtrAnalyseProcess_FileDrt(SQLiteConnection conn, UInt32 drtId, DrtRunType drtRunType, String baseFile, ref String drt_L, ref String drt_R)
        {
            Boolean debugFile = DrtOutput_DebugFile(baseFile, drtRunType);
            String drtInputFile = GetDrtExePathFiles(DrtOutput_FileNameDRT(baseFile, drtRunType, debugFile));

            logger.ConditionalTrace("> DtrAnalyseProcess_FileDrt - {0}", drtInputFile);

            if (File.Exists(drtInputFile))
            {
                using (StreamReader reader = new StreamReader(drtInputFile))
                {

                    // Read 1. line "L,,0.0000E+00,0.0000E+00,          ,          ,"
                    drt_L = reader.ReadLine();
                    // Replace removes every "L," in the line, so "L,,0.0000E+00,..." becomes
                    // ",0.0000E+00,...".
                    drt_L = drt_L.Replace("L,", string.Empty);
                    // Read 2. line  "R,,0.0000E+00,0.0000E+00,          ,          ,"
                    drt_R = reader.ReadLine();
                    drt_R = drt_R.Replace("R,", string.Empty);
                    // Read 3. line  "RBF Widths                ,  1.0000E-01,  1.0000E-01,          ,          ,"
                    // Read 4. line  "Technique,Reconstruction!,Reconstruction,Residual Pos,Residual Neg,Error"
                    String line = reader.ReadLine();

                    // cnt starts at 1 and is passed by reference, so the parser can number rows
                    // continuously across lines.
                    UInt32 cnt = 1;
                    String sqlValues = string.Empty;

                    // Reading stops at the first empty line or the end of the file, so rows after
                    // a blank line are never read.
                    while (true)
                    {
                        line = reader.ReadLine();
                        if (line != null && line != string.Empty)
                        {
                            String[] items = line.Split(',');

                            String add = string.Empty;
                            Boolean valid = Drt_ProcessOutPut(drtRunType, items, drtId, ref cnt, ref add);
                            if (valid)
                            {
                                // The accepted fragments are joined with ", " into one string that
                                // is written in a single call; three valid rows A, B and C give
                                // "A, B, C".
                                if (sqlValues != string.Empty) sqlValues += ", ";

                                sqlValues += add;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    // This call happens even when no row was accepted, in which case sqlValues is
                    // empty.
                    Drt_WriteDrtToDb(conn, drtRunType, sqlValues);
                }
            }

            logger.ConditionalTrace("< DtrAnalyseProcess_FileDrt");
        }

        private static Boolean Drt_ProcessOutPut(DrtRunType drtRunType, String[] items, UInt32 drtId, ref UInt32 cnt, ref String add)
        {
            // Any other run type rejects every row, so nothing is collected.
            if (drtRunType == DrtRunType.DRT_Simple)      return Drt_ProcessOutPut_Simple(items, drtId, ref cnt, ref add);
            else if (drtRunType == DrtRunType.DRT_HBT)    return Drt_ProcessOutPut_HBT(items, drtId, ref cnt, ref add);
            else                                          return false;
        }

        private static void Drt_WriteDrtToDb(SQLiteConnection conn, DrtRunType drtRunType, String sqlValues)
        {
            logger.ConditionalTrace("> Drt_WriteDrtToDb");
            if (drtRunType == DrtRunType.DRT_Simple) Drt_WriteDrtToDb_Simple(conn, sqlValues);
            else if (drtRunType == DrtRunType.DRT_HBT) Drt_WriteDrtToDb_HBT(conn, sqlValues);
            logger.ConditionalTrace("< Drt_WriteDrtToDb");
        }

        /// <summary>
        /// The caller's array is marshalled with its size taken from the fifth parameter, length,
        /// and [In, Out] copies the filled elements back. Unlike the count method, any run type
        /// other than HBT, including an unknown one, is read with the Simple reader. Exceptions are
        /// logged as fatal and give false.
        /// </summary>
        public static Boolean DrtDataRead_DrtData(Int32   dbHash,
                                                  Int32   drtId,
                                                  UInt32  drtType,
                                                  [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] 
                                                  GarteniaDrtData_Drt[] unmanagedArray,
                                                  UInt32  length)
        {
            logger.ConditionalTrace("> DrtDataRead_DrtData {0}-{1}", drtId, drtType);

            length = 0;
            Boolean result1 = false;

            try
            {
                SQLiteConnection conn = GetConnection(dbHash);
                if (conn != null)
                {
                    String params1 = DrtDbParams(dbHash, (UInt32)drtId);
                    DrtRunType drtRunType = GetDrtRunType(params1);

                    if (drtRunType == DrtRunType.DRT_HBT) result1 = DrtDataRead_DrtData_HBT(conn, drtId, drtType, unmanagedArray, length);
                    else                                  result1 = DrtDataRead_DrtData_Simple(conn, drtId, drtType, unmanagedArray, length);

                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in DrtDataRead_DrtData");
            }

            logger.ConditionalTrace("< DrtDataRead_DrtData {0}", result1.ToString());
            return result1;
        }

        /// <summary>
        /// A run type other than Simple or HBT creates no EIS tables.
        /// </summary>
        private static void CreateDrtTablesEis(SQLiteConnection conn, DrtRunType drtRunType)
        {
            logger.ConditionalTrace("> CreateDrtTablesEis");

            if (drtRunType == DrtRunType.DRT_Simple) CreateDrtTablesEis_Simple(conn); 
            else if (drtRunType == DrtRunType.DRT_HBT) CreateDrtTablesEis_HBT(conn);

            logger.ConditionalTrace("< CreateDrtTablesEis");
        }
    }
}
