/*
 * Reads and writes measurement records in SQLite database files chosen by an integer handle,
 * dbHash, which GetConnection or GetCalcDBConnection turns into an open connection; a CalcDb flag
 * picks between the two kinds of file. Most public methods share one shape: trace entry, get the
 * connection, build SQL text, run a command or reader, copy results into ref parameters or a
 * caller-supplied array, log any exception instead of rethrowing, and return a success flag or a
 * new id. Count methods exist so that a caller can size an array before calling the matching read
 * method with the same arguments. Rows of analysis_data travel as two semicolon-joined strings,
 * one for column k and one for v, in both directions. The DRT helpers come in matching sets:
 * create a table, turn parsed text items into a VALUES tuple with a running drt_line, insert those
 * tuples, count rows, and read rows back ordered by drt_line.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Globalization;
using System.Runtime.InteropServices;
using MathNet.Numerics.LinearAlgebra.Double;
using System.Data;
using System.Threading;

namespace CyvaLix
{
    public static partial class Database
    {
        private static SQLiteConnection ConfigDBConnection;
        /// <summary>
        /// One logger serves every method of the class. Entry and exit lines use ConditionalTrace,
        /// which NLog marks as conditional on the DEBUG symbol, so release builds drop those calls.
        /// Exceptions are always logged at Fatal or Error level and then swallowed, so callers see
        /// failure only through the return value.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        #region Analog
        /// <summary>
        /// Counts analog rows whose point_id lies in the inclusive range pointid_S..pointid_E, for
        /// example 10..12 covers ids 10, 11 and 12. Count(point_id) counts rows, not distinct
        /// points, so a point stored on several channel rows counts once per row. A start above the
        /// end matches nothing and gives 0. The count tells the caller how large an array to pass
        /// to AnalogDataRead for the same range.
        /// </summary>
        public static bool AnalogDataCount(Int32 dbHash, UInt32 pointid_S, UInt32 pointid_E, ref UInt32 querySize)
        {
            logger.ConditionalTrace("> AnalogDataCount");
            string sqlCmd = "SELECT Count(analog.point_id) from analog ";
            sqlCmd += "where ";
            sqlCmd += "analog.point_id >= ";
            sqlCmd += pointid_S.ToString();
            sqlCmd += " and ";
            sqlCmd += "analog.point_id <= ";
            sqlCmd += pointid_E.ToString();

            // querySize receives the count, and the helper's success flag becomes the method's
            // result.
            bool res = ExecuteScalar(dbHash, sqlCmd, ref querySize);
            logger.ConditionalTrace("< AnalogDataCount {0} size={1}", res.ToString(), querySize);
            return res;
        }

        /// <summary>
        /// Fills the caller's array with one element per analog row in the inclusive range
        /// PointS..PointE. The marshalling attributes take the array's element count from parameter
        /// index 4, length. The array must already hold at least as many elements as
        /// AnalogDataCount reports for the same range. Any element past the rows read is left
        /// unchanged.
        /// </summary>
        public static bool AnalogDataRead(Int32 dbHash, Int32 PointS, Int32 PointE, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaAnalogData[] unmanagedArray, UInt32 length)
        {
            logger.ConditionalTrace("> AnalogDataRead {0} - {1}", PointS, PointE);

            // From here on, length is used as the index of the next element to fill, starting at
            // 0.
            length = 0;
            bool result = false;
            try
            {
                SQLiteConnection conn = GetConnection(dbHash);
                if (conn != null)
                {
                    // The two LEFT OUTER JOINs bring in point.x and the cycle from the measurement
                    // part that owns each point. The selected columns are read by position below,
                    // so their order here must match the field assignments.
                    string sqlCmd = String.Format("SELECT analog.point_id, measurementpart.cycle, measurementpart.measurementpart_id, analog.channel, analog.e, point.x FROM analog LEFT OUTER JOIN point ON analog.point_id = point.point_id LEFT OUTER JOIN measurementpart ON measurementpart.measurementpart_id = point.measurementpart_id WHERE analog.Point_Id >= {0} and analog.Point_Id <= {1}", PointS, PointE);
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                unmanagedArray[length].pointid = rdr.GetInt32(0);
                                unmanagedArray[length].cycle = rdr.GetInt32(1);
                                // The level field receives measurementpart_id, not a separate
                                // column.
                                unmanagedArray[length].level = rdr.GetInt32(2);
                                unmanagedArray[length].channel = rdr.GetInt32(3);
                                unmanagedArray[length].E = rdr.GetDouble(4);
                                unmanagedArray[length].X = rdr.GetDouble(5);
                                length++;
                            }
                        }
                    }
                    // A query that matches no rows still counts as success.
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // If a read fails partway, the elements already filled stay in the array, and the
                // method returns false.
                logger.Fatal(ex, "Exception in AnalogDataRead");
            }

            logger.ConditionalTrace("< AnalogDataRead {0}", result.ToString());
            return result;
        }
        #endregion

        #region Analysis
        /// <summary>
        /// Routes the call by file kind: CalcDb true reads from the calc database with its fit and
        /// part columns, false reads from the measurement file.
        /// </summary>
        public static bool AnalysisRead(Int32 dbHash, bool CalcDb, Int32 anaId, ref Int32 FitId, ref Int32 measId, ref Int32 partId, ref Int32 typeId, ref uint RowCount, [MarshalAs(UnmanagedType.BStr)] ref string desc)
        {
            if (CalcDb)
                return AnalysisReadCalc(dbHash, anaId, ref FitId, ref measId, ref partId, ref typeId, ref RowCount, ref desc);
            else
                return AnalysisReadIdf( dbHash, anaId, ref FitId, ref measId, ref partId, ref typeId, ref RowCount, ref desc);
        }

        /// <summary>
        /// Reads one analysis row from the measurement file into the ref parameters. RowCount
        /// receives the number of its analysis_data rows. This schema has no fit or part columns,
        /// so FitId and partId are always set to 0 here.
        /// </summary>
        public static bool AnalysisReadIdf(Int32 dbHash, Int32 anaId, ref Int32 FitId, ref Int32 measId, ref Int32 partId, ref Int32 typeId, ref uint RowCount, [MarshalAs(UnmanagedType.BStr)] ref string desc)
        {
            logger.ConditionalTrace("> AnalysisReadIdf {0}", anaId);

            bool result = false;
            try
            {
                SQLiteConnection conn = GetConnection(dbHash);
                if (conn != null)
                {
                    string sqlCmd = String.Format("SELECT analysis_id, measurement_id, description, type FROM analysis WHERE analysis_id={0}", anaId);
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            // Only the first matching row is used. When none matches, the ref
                            // parameters keep the caller's values, and the result stays false.
                            if (rdr.Read())
                            {
                                Int32 analysisId = rdr.GetInt32(0);
                                FitId = 0;
                                measId = rdr.GetInt32(1);
                                partId = 0;
                                desc = rdr.GetString(2);
                                typeId = rdr.GetInt32(3);
                                result = true;
                            }
                            // The row count is queried even when no analysis row was found. In
                            // that case RowCount is normally 0 while the method returns false.
                            ExecuteScalar(dbHash, String.Format("SELECT count(*) from analysis_data WHERE analysis_id = {0}", anaId), ref RowCount);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in AnalysisReadIdf");
            }

            logger.ConditionalTrace("< AnalysisReadIdf {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Works like AnalysisReadIdf, but reads the calc database. Its analysis table also stores
        /// analysisfit_id and measurementpart_id, so FitId and partId come from the row instead of
        /// being zeroed.
        /// </summary>
        public static bool AnalysisReadCalc(Int32 dbHash, Int32 anaId, ref Int32 FitId, ref Int32 measId, ref Int32 partId, ref Int32 typeId, ref uint RowCount, [MarshalAs(UnmanagedType.BStr)] ref string desc)
        {
            logger.ConditionalTrace("> AnalysisReadCalc {0}", anaId);

            bool result = false;
            try
            {
                SQLiteConnection conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    string sqlCmd = String.Format("SELECT analysis_id, analysisfit_id, measurement_id, measurementpart_id, description, type FROM analysis WHERE analysis_id={0}", anaId);
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            if (rdr.Read())
                            {
                                Int32 analysisId = rdr.GetInt32(0);
                                FitId = rdr.GetInt32(1);
                                measId = rdr.GetInt32(2);
                                partId = rdr.GetInt32(3);
                                desc = rdr.GetString(4);
                                typeId = rdr.GetInt32(5);
                                result = true;
                            }
                            // The count goes through ExecuteScalarCalc, the calc-database
                            // counterpart of ExecuteScalar, so it is taken from the same kind of
                            // file as the row.
                            ExecuteScalarCalc(dbHash, String.Format("SELECT count(*) from analysis_data WHERE analysis_id = {0}", anaId), ref RowCount);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in Calc");
            }
            logger.ConditionalTrace("< AnalysisReadCalc {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Routes the write by file kind. The return value is the analysis id written, or 0 if the
        /// write failed.
        /// </summary>
        public static UInt32 AnalysisWrite(Int32 dbHash, bool calcDb, Int32 anaId, Int32 measId, Int32 partId, Int32 anaType, Int32 pntS, Int32 pntE, [MarshalAs(UnmanagedType.BStr)] string desc)
        {
            if (calcDb)
                return AnalysisWriteCalc(dbHash, anaId, measId, partId, anaType, pntS, pntE, desc);
            else
                return AnalysisWriteIdf(dbHash,anaId, measId, partId, anaType, pntS, pntE, desc);
        }

        /// <summary>
        /// Writes an analysis row to the measurement file. An anaId of -1 asks for a new row, and
        /// any other value writes that exact id. measId, desc and anaType are stored. partId, pntS
        /// and pntE are not written by this path.
        /// </summary>
        public static UInt32 AnalysisWriteIdf(Int32 dbHash, Int32 anaId, Int32 measId, Int32 partId, Int32 anaType, Int32 pntS, Int32 pntE, [MarshalAs(UnmanagedType.BStr)] string desc)
        {
            logger.ConditionalTrace("> AnalysisWriteIdf {0}", anaId);

            UInt32 result = 0;
            try
            {
                SQLiteConnection conn = GetConnection(dbHash);
                if (conn != null)
                {
                    string sqlCmd = string.Empty;
                    // An insert without analysis_id lets SQLite assign the key. The explicit-id
                    // form uses INSERT OR REPLACE, so a row already holding that analysis_id is
                    // replaced rather than causing a constraint error.
                    if (anaId == -1)
                    {
                        sqlCmd = "INSERT INTO analysis(measurement_id,description,type) VALUES (@measurement_id,@description,@type)";
                    }
                    else
                    {
                        sqlCmd = "INSERT OR REPLACE INTO analysis(analysis_id,measurement_id,description,type) VALUES (@analysis_id,@measurement_id,@description,@type)";
                    }
                    logger.ConditionalTrace("> AnalysisWriteIdf SQL {0}", sqlCmd);
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        // The @analysis_id parameter exists only in the explicit-id statement, so
                        // it is added only in that case.
                        if (anaId != -1)
                            cmd.Parameters.Add("@analysis_id", DbType.Int32).Value = anaId;
                        cmd.Parameters.Add("@measurement_id", DbType.Int32).Value = measId;
                        cmd.Parameters.Add("@description", DbType.String).Value = desc;
                        cmd.Parameters.Add("@type", DbType.String).Value = anaType;
                        cmd.ExecuteNonQuery();
                    }
                    if (anaId == -1)
                        ExecuteScalar(dbHash, "SELECT MAX(analysis_id) FROM analysis", ref result);
                    else
                        result = Convert.ToUInt32(anaId);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in AnalysisWriteIdf");
            }

            logger.ConditionalTrace("< AnalysisWriteIdf {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Always inserts a new analysis row into the calc database. Here anaId is stored as
        /// analysisfit_id, not as the row's own key, so -1 has no special meaning. The point range
        /// and the measurement part are stored as well.
        /// </summary>
        public static UInt32 AnalysisWriteCalc(Int32 dbHash, Int32 anaId, Int32 measId, Int32 partId, Int32 anaType, Int32 pntS, Int32 pntE, [MarshalAs(UnmanagedType.BStr)] string desc)
        {
            logger.ConditionalTrace("> AnalysisWriteCalc {0}", anaId);

            UInt32 result = 0;
            try
            {
                SQLiteConnection conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    string sqlCmd = "INSERT INTO analysis(analysisfit_id,measurement_id,measurementpart_id,description,type,point_start,point_end) VALUES (@analysisfit_id,@measurement_id,@measurementpart_id,@description,@type,@point_start,@point_end)";
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        cmd.Parameters.Add("@analysisfit_id", DbType.Int32).Value = anaId;
                        cmd.Parameters.Add("@measurement_id", DbType.Int32).Value = measId;
                        cmd.Parameters.Add("@measurementpart_id", DbType.Int32).Value = partId;
                        cmd.Parameters.Add("@description", DbType.String).Value = desc;
                        cmd.Parameters.Add("@type", DbType.String).Value = anaType;
                        cmd.Parameters.Add("@point_start", DbType.String).Value = pntS;
                        cmd.Parameters.Add("@point_end", DbType.String).Value = pntE;
                        cmd.ExecuteNonQuery();
                    }
                    // The new row's id is taken as the largest analysis_id after the insert, which
                    // is then returned. It stays 0 if the lookup fails.
                    ExecuteScalarCalc(dbHash, "SELECT MAX(analysis_id) FROM analysis", ref result);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in AnalysisWriteCalc");
            }

            logger.ConditionalTrace("< AnalysisWriteCalc {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Joins columns k and v of every analysis_data row for anaId into two semicolon-separated
        /// strings, in reader order. For example, rows (a,1) and (b,2) give valK "a;b" and valV
        /// "1;2". No rows gives two empty strings and a result of true.
        /// </summary>
        public static bool AnalysisDataRead(Int32 dbHash, bool CalcDb, Int32 anaId, [MarshalAs(UnmanagedType.BStr)] ref string valK, [MarshalAs(UnmanagedType.BStr)] ref string valV)
        {
            logger.ConditionalTrace("> AnalysisDataRead {0}", anaId);
            // Sets the calling thread's culture to en-US and leaves it that way after the method
            // returns. Any later culture-sensitive formatting on that thread is affected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            bool result = false;
            try
            {
                SQLiteConnection conn = null;
                if (CalcDb)
                    conn = GetCalcDBConnection(dbHash);
                else
                    conn = GetConnection(dbHash);

                if (conn != null)
                {
                    string sqlCmd = String.Format("SELECT k, v FROM analysis_data WHERE analysis_id={0}", anaId);
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            // Both outputs are cleared before the loop, so the results replace
                            // whatever the caller passed in rather than adding to it.
                            valK = String.Empty;
                            valV = string.Empty;
                            while (rdr.Read())
                            {
                                valK += rdr.GetString(0);
                                valK += ";";
                                valV += rdr.GetString(1);
                                valV += ";";
                            }
                            // TrimEnd removes every trailing ';', not just the last separator. A
                            // trailing empty value is therefore dropped too: "1;;" becomes "1".
                            valK = valK.TrimEnd(';');
                            valV = valV.TrimEnd(';');
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in AnalysisDataRead");
            }

            logger.ConditionalTrace("< AnalysisDataRead {0} {1} {2}", result.ToString(), valK.ToString(), valV.ToString());
            return result;
        }

        /// <summary>
        /// Splits valK and valV on ';' and inserts one analysis_data row per key with a single
        /// multi-row INSERT. Keys and values are paired by position, so both strings must have the
        /// same number of items. The format matches what AnalysisDataRead produces. Existing rows
        /// for the analysis are not removed first.
        /// </summary>
        public static bool AnalysisDataWrite(Int32 dbHash, bool CalcDb, Int32 AnaId, [MarshalAs(UnmanagedType.BStr)] string valK, [MarshalAs(UnmanagedType.BStr)] string valV)
        {
            logger.ConditionalTrace("> AnalysisDataWrite {0}", AnaId);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            bool result = false;
            try
            {
                SQLiteConnection conn = null;
                if (CalcDb)
                    conn = GetCalcDBConnection(dbHash);
                else
                    conn = GetConnection(dbHash);

                if (conn != null)
                {
                    // Split always yields at least one item, so an empty valK still produces one
                    // row with an empty key.
                    string[] kStrArray = valK.Split(new[] { ';' });
                    string[] vStrArray = valV.Split(new[] { ';' });
                    string sqlCmd = "INSERT INTO analysis_Data(analysis_id, k, v) VALUES ";
                    // Builds one placeholder tuple per key. For AnaId 7 and keys "a;b", the SQL
                    // ends "VALUES (7,@k0,@v0), (7,@k1,@v1), ". AnaId is written into the text
                    // directly, while keys and values go in as parameters.
                    for (int i = 0; i < kStrArray.Length; i++)
                    {
                        sqlCmd += "(";
                        sqlCmd += AnaId;
                        sqlCmd += ",";
                        sqlCmd += "@k" + i;
                        sqlCmd += ",";
                        sqlCmd += "@v" + i;
                        sqlCmd += "), ";
                    }
                    // The first TrimEnd removes the trailing space and the second removes the
                    // trailing comma. This order is needed because the comma sits before the
                    // space.
                    sqlCmd = sqlCmd.TrimEnd();
                    sqlCmd = sqlCmd.TrimEnd(',');

                    logger.ConditionalTrace("> AnalysisDataWrite {0}", sqlCmd);

                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        // If vStrArray has fewer items than kStrArray, the indexing throws before
                        // ExecuteNonQuery runs. No row is inserted, and the method returns false.
                        for (int i = 0; i < kStrArray.Length; i++)
                        {
                            cmd.Parameters.AddWithValue("@k" + i, kStrArray[i]);
                            cmd.Parameters.AddWithValue("@v" + i, vStrArray[i]);
                        }
                        cmd.ExecuteNonQuery();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in AnalysisDataWrite");
            }

            logger.ConditionalTrace("< AnalysisDataWrite {0}", result.ToString());
            return result;
        }


        #endregion

        #region Analysis Peaks

        /// <summary>
        /// Counts the rows that AnalysisPeakRead reads for this measurement: its type-5
        /// analyses joined to their data. Because the join is a left outer join, an analysis with
        /// three data rows counts three times, and one with no data rows still counts once.
        /// </summary>
        public static bool AnalysisPeakCount(Int32 dbHash, UInt32 measId, ref UInt32 querySize)
        {
            logger.ConditionalTrace("> AnalysisPeakCount");

            string sqlCmd = string.Format("SELECT Count(analysis.analysis_id) FROM analysis LEFT OUTER JOIN analysis_data ON analysis.analysis_id = analysis_data.analysis_id WHERE analysis.measurement_id = {0} AND analysis.type = 5", measId);

            bool result = ExecuteScalar(dbHash, sqlCmd, ref querySize);

            logger.ConditionalTrace("< AnalysisPeakCount {0} size={1}", result.ToString(), querySize);
            return result;
        }

        /// <summary>
        /// Joins the k and v data of all type-5 analyses of one measurement into two
        /// semicolon-separated strings, sorted by k. The string format and trailing-semicolon
        /// trimming match AnalysisDataRead. Data from different analyses is merged into one list.
        /// </summary>
        public static bool AnalysisPeakRead(Int32 dbHash, Int32 measId, [MarshalAs(UnmanagedType.BStr)] ref string valK, [MarshalAs(UnmanagedType.BStr)] ref string valV)
        {
            logger.ConditionalTrace("> AnalysisPeakRead {0}", measId);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            bool result = false;

            try
            {
                SQLiteConnection conn = GetConnection(dbHash);
                if (conn != null)
                {
                    string sqlCmd = string.Format("SELECT analysis_data.K, analysis_data.V FROM analysis LEFT OUTER JOIN analysis_data ON analysis.analysis_id = analysis_data.analysis_id WHERE analysis.measurement_id = {0} AND analysis.type = 5 ORDER BY analysis_data.k",measId);
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        using (SQLiteDataReader rdr = cmd.ExecuteReader())
                        {
                            // Both outputs are reset before reading, so the result replaces the
                            // caller's strings.
                            valK = string.Empty;
                            valV = string.Empty;
                            while (rdr.Read())
                            {
                                // An analysis without data rows yields NULL k and v from the join.
                                if (rdr.IsDBNull(0) && rdr.IsDBNull(1))
                                    continue;
                                valK += rdr.GetString(0);
                                valK += ";";
                                valV += rdr.GetString(1);
                                valV += ";";
                            }
                            valK = valK.TrimEnd(';');
                            valV = valV.TrimEnd(';');
                        }
                    }
                    // Success is set once the reader finishes, even when the measurement has no
                    // type-5 analyses and both strings are empty.
                    result = true;
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in AnalysisPeakRead");
            }

            logger.ConditionalTrace("< AnalysisPeakRead {0}", result.ToString());
            return result;
        }
        #endregion
        #region DRT
        #region Drt functions

        private static void CreateDrtTablesDrt_HBT(SQLiteConnection conn)
        {
            logger.ConditionalTrace("> CreateDrtTablesDrt_HBT");
            try
            {
                string sqlCmd = @"CREATE TABLE IF NOT EXISTS drt_data_hbt(
                                drt_id          integer NOT NULL,
                                drt_line        integer,

                                tau             real, 
                                gamma_Re        real,
                                gamma_Im        real,

                                CONSTRAINT pk_drt_data_1 PRIMARY KEY ( drt_id, drt_line ),
                                FOREIGN KEY ( drt_id ) REFERENCES drt_Analyse( drt_id ) ON DELETE CASCADE
                            );";
                SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn);
                cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in CreateDrtTablesDrt_HBT");
            }
            logger.ConditionalTrace("< CreateDrtTablesDrt_HBT");
        }

        /// <summary>
        /// Counts the drt_data_hbt rows of one DRT, for sizing the array passed to
        /// DrtDataRead_DrtData_HBT.
        /// </summary>
        private static bool DrtDataRead_DrtCount_HBT(Int32 dbHash, uint drtId, ref uint querySize)
        {
            logger.ConditionalTrace("> DrtDataRead_DrtCount_HBT {0}", drtId);

            string sqlCmd = string.Format("SELECT Count(drt_id) from drt_data_hbt WHERE drt_id = {0}", drtId);

            bool result = ExecuteScalar(dbHash, sqlCmd, ref querySize);

            logger.ConditionalTrace("< DrtDataRead_DrtCount_HBT {0} size={1}", result.ToString(), querySize);
            return result;
        }

        /// <summary>
        /// Inserts the rows described by sqlValues into drt_data_hbt. The text is appended directly
        /// after VALUES, so it must be one or more complete tuples holding drt_id, drt_line, tau,
        /// gamma_Re and gamma_Im in that order, as Drt_WriteDrtSql_HBT builds them. A duplicate
        /// (drt_id, drt_line) pair fails the whole statement, and the failure is logged.
        /// </summary>
        private static void Drt_WriteDrtToDb_HBT(SQLiteConnection conn, string sqlValues)
        {
            logger.ConditionalTrace("> Drt_WriteDrtToDb_HBT");
            try
            {
                NumberFormatInfo myNfi = GetNumberFormatInfo();

                if (conn != null)
                {
                    string sqlCmd = "INSERT INTO drt_data_hbt(drt_id, drt_line, tau, gamma_Re, gamma_Im) VALUES ";
                    sqlCmd += sqlValues;
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in Drt_WriteDrtToDb_HBT");
            }
            logger.ConditionalTrace("< Drt_WriteDrtToDb_HBT");
        }

        /// <summary>
        /// Accepts a parsed line only if it has exactly three items: tau, gamma_Re and gamma_Im. On
        /// success, add receives the tuple and cnt moves on, so accepted lines get consecutive
        /// drt_line numbers. For example, cnt 4 gives drt_line 4 and leaves cnt at 5. Other lines
        /// leave add and cnt unchanged and return false.
        /// </summary>
        private static bool Drt_ProcessOutPut_HBT(string[] items, uint drtId, ref uint cnt, ref string add)
        {
            bool result = false;
            if (items.Length == 3)
            {
                result = true;
                add = Drt_WriteDrtSql_HBT(drtId, cnt, items);
                cnt++;
            }
            return result;
        }

        /// <summary>
        /// Builds one VALUES tuple in column order: drt_id, drt_line, then the three number items
        /// formatted with the number format from GetNumberFormatInfo. Every value except the last
        /// is passed true. If an exception occurs, the text built so far is returned, and it may be
        /// an incomplete tuple.
        /// </summary>
        private static string Drt_WriteDrtSql_HBT(UInt32 drtId, UInt32 cnt, string[] items)
        {
            string sqlString = string.Empty;
            try
            {
                NumberFormatInfo myNfi = GetNumberFormatInfo();

                sqlString += "(";
                sqlString += AddSqlValue(drtId.ToString(), true);
                sqlString += AddSqlValue(cnt.ToString(), true);
                sqlString += AddSqlValueDouble(items[0], myNfi, true);
                sqlString += AddSqlValueDouble(items[1], myNfi, true);
                sqlString += AddSqlValueDouble(items[2], myNfi, false);
                sqlString += ")";
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in Drt_WriteDrtSql_HBT");
            }
            return sqlString;
        }
        /// <summary>
        /// Copies one DRT's rows, ordered by drt_line, into the array starting at index length. The
        /// array must have room for length plus the row count. drtType picks the X value: 1, and
        /// any other value except 2, use tau itself. 2 uses the absolute value of log10(tau) times
        /// gamma_Re. Y and Z always receive gamma_Re and gamma_Im. This method has no try/catch, so
        /// database errors go to the caller.
        /// </summary>
        private static bool DrtDataRead_DrtData_HBT(SQLiteConnection conn, int drtId, uint drtType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaDrtData_Drt[] unmanagedArray, UInt32 length)
        {
            logger.ConditionalTrace("> DrtDataRead_DrtData_HBT {0}-{1}", drtId, drtType);
            bool result = false;
            string sqlCmd = string.Format("SELECT tau, gamma_Re, gamma_Im FROM drt_data_hbt WHERE drt_id = {0} ORDER BY drt_line", drtId);
            if (sqlCmd != string.Empty)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                {
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            double tau = ReadReaderDoubleValue(rdr, 0);
                            double gam_r = ReadReaderDoubleValue(rdr, 1);
                            double gam_i = ReadReaderDoubleValue(rdr, 2);

                            switch (drtType)
                            {
                                case 1:
                                    unmanagedArray[length].Xaxis = tau;
                                    unmanagedArray[length].Yaxis = gam_r;
                                    unmanagedArray[length].Zaxis = gam_i;
                                    break;
                                case 2:
                                    // Taking the square root of the square gives the absolute
                                    // value. For example, tau 0.01 and gamma_Re 3 give log10 -2,
                                    // then -6, then 6. A tau of 0 gives Infinity, or NaN when
                                    // gamma_Re is 0, and a negative tau gives NaN.
                                    double tau_l = Math.Log10(tau);
                                    double g = tau_l * gam_r;
                                    double q = Math.Sqrt(Math.Pow(g, 2.0));
                                    unmanagedArray[length].Xaxis = q;
                                    unmanagedArray[length].Yaxis = gam_r;
                                    unmanagedArray[length].Zaxis = gam_i;
                                    break;
                                default:
                                    unmanagedArray[length].Xaxis = tau;
                                    unmanagedArray[length].Yaxis = gam_r;
                                    unmanagedArray[length].Zaxis = gam_i;
                                    break;
                            }
                            length++;
                        }
                        result = true;
                    }
                }
            }
            logger.ConditionalTrace("< DrtDataRead_DrtData_HBT {0}", result.ToString());
            return result;
        }
        #endregion

        #region Drt functions

        /// <summary>
        /// Creates drt_data if it does not exist. It is the single-gamma form of drt_data_hbt, with
        /// the same (drt_id, drt_line) key and the same cascading link to drt_Analyse. Errors are
        /// logged at Error level and swallowed.
        /// </summary>
        private static void CreateDrtTablesDrt_Simple(SQLiteConnection conn)
        {
            logger.ConditionalTrace("> CreateDrtTablesDrt_Simple");
            try
            {
                string sqlCmd = @"CREATE TABLE IF NOT EXISTS drt_data(
                                drt_id          integer NOT NULL,
                                drt_line        integer,

                                tau             real, 
                                gamma           real,

                                CONSTRAINT pk_drt_data PRIMARY KEY ( drt_id, drt_line ),
                                FOREIGN KEY ( drt_id ) REFERENCES drt_Analyse( drt_id ) ON DELETE CASCADE
                            );";
                SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn);
                cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in CreateDrtTablesDrt_Simple");
            }
            logger.ConditionalTrace("< CreateDrtTablesDrt_Simple");
        }

        /// <summary>
        /// Counts the drt_data rows of one DRT, for sizing the array passed to
        /// DrtDataRead_DrtData_Simple.
        /// </summary>
        private static bool DrtDataRead_DrtCount_Simple(Int32 dbHash, uint drtId, ref uint querySize)
        {
            logger.ConditionalTrace("> DrtDataRead_DrtCount_Simple {0}", drtId);

            string sqlCmd = string.Format("SELECT Count(drt_data.drt_id) from drt_data WHERE drt_data.drt_id = {0}", drtId);

            bool result = ExecuteScalar(dbHash, sqlCmd, ref querySize);

            logger.ConditionalTrace("< DrtDataRead_DrtCount_Simple {0} size={1}", result.ToString(), querySize);
            return result;
        }

        /// <summary>
        /// Inserts the rows described by sqlValues into drt_data. The text must be one or more
        /// complete four-value tuples (drt_id, drt_line, tau, gamma), as Drt_WriteDrtSql_Simple
        /// builds them. A repeated drt_line for the same drt_id fails the whole insert, and the
        /// failure is logged.
        /// </summary>
        private static void Drt_WriteDrtToDb_Simple(SQLiteConnection conn, string sqlValues)
        {
            logger.ConditionalTrace("> Drt_WriteDrtToDb_Simple");
            try
            {
                NumberFormatInfo myNfi = GetNumberFormatInfo();

                if (conn != null)
                {
                    string sqlCmd = "INSERT INTO drt_data(drt_id, drt_line, tau, gamma) VALUES ";
                    sqlCmd += sqlValues;
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in Drt_WriteDrtToDb_Simple");
            }
            logger.ConditionalTrace("< Drt_WriteDrtToDb_Simple");
        }

        /// <summary>
        /// Accepts only lines with exactly two items, tau and gamma. Accepted lines get consecutive
        /// drt_line numbers through cnt. Rejected lines leave add and cnt as they were.
        /// </summary>
        private static bool Drt_ProcessOutPut_Simple(string[] items, uint drtId, ref uint cnt, ref string add)
        {
            bool result = false;
            if (items.Length == 2)
            {
                result = true;
                add = Drt_WriteDrtSql_Simple(drtId, cnt, items);
                cnt++;
            }
            return result;
        }

        /// <summary>
        /// Builds the four-value tuple (drt_id, drt_line, tau, gamma), with both numbers formatted
        /// through GetNumberFormatInfo. If an exception occurs, the partial text is returned.
        /// </summary>
        private static string Drt_WriteDrtSql_Simple(UInt32 drtId, UInt32 cnt, string[] items)
        {
            string sqlString = string.Empty;
            try
            {
                NumberFormatInfo myNfi = GetNumberFormatInfo();

                sqlString += "(";
                sqlString += AddSqlValue(drtId.ToString(), true);
                sqlString += AddSqlValue(cnt.ToString(), true);
                sqlString += AddSqlValueDouble(items[0], myNfi, true);
                sqlString += AddSqlValueDouble(items[1], myNfi, false);
                sqlString += ")";
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in Drt_WriteDrtSql_Simple");
            }
            return sqlString;
        }
        /// <summary>
        /// Copies one DRT's rows into the array starting at index length, ordered by drt_line. Only
        /// Xaxis and Yaxis are set, so Zaxis keeps whatever value the caller's element had. drtType
        /// 2 sets X to the absolute value of log10(tau) times gamma, for example tau 1000 and gamma
        /// -0.5 give 1.5. Every other type uses tau.
        /// </summary>
        private static bool DrtDataRead_DrtData_Simple(SQLiteConnection conn, int drtId, uint drtType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] GarteniaDrtData_Drt[] unmanagedArray, UInt32 length)
        {
            logger.ConditionalTrace("> DrtDataRead_DrtData_Simple {0}-{1}", drtId, drtType);
            bool result = false;
            string sqlCmd = string.Format("SELECT drt_data.tau, drt_data.gamma FROM drt_data WHERE drt_data.drt_id = {0} ORDER BY drt_line", drtId);
            if (sqlCmd != string.Empty)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn))
                {
                    using (SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            double tau = ReadReaderDoubleValue(rdr, 0);
                            double gam = ReadReaderDoubleValue(rdr, 1);

                            switch (drtType)
                            {
                                case 1:
                                    unmanagedArray[length].Xaxis = tau;
                                    unmanagedArray[length].Yaxis = gam;
                                    break;
                                case 2:
                                    double tau_l = Math.Log10(tau);
                                    double g = tau_l * gam;
                                    double q = Math.Sqrt(Math.Pow(g, 2.0));
                                    unmanagedArray[length].Xaxis = q;
                                    unmanagedArray[length].Yaxis = gam;
                                    break;
                                default:
                                    unmanagedArray[length].Xaxis = tau;
                                    unmanagedArray[length].Yaxis = gam;
                                    break;
                            }
                            length++;
                        }
                        result = true;
                    }
                }
            }
            logger.ConditionalTrace("< DrtDataRead_DrtData_Simple {0}", result.ToString());
            return result;
        }
        #endregion

        #region Drt
        #region EIS_HBT

        /// <summary>
        /// Creates two tables for DRT impedance results. drt_eis_hbt holds one row per frequency of
        /// each DRT, with measured, model and residual real and imaginary parts, keyed by the pair
        /// (drt_id, freq). drt_eis_score holds a single row of score values per drt_id. Both
        /// statements run inside one try, so if the first fails, the second is not attempted, and
        /// the error is logged at Error level.
        /// </summary>
        private static void CreateDrtTablesEis_HBT(SQLiteConnection conn)
        {
            logger.ConditionalTrace("> CreateDrtTablesEis_HBT");
            try
            {
                string sqlCmd = @"CREATE TABLE IF NOT EXISTS drt_eis_hbt (
                                drt_id          integer NOT NULL,
                                freq            real NOT NULL,

                                Z_re            real,
                                Z_im            real,
                                mu_Z_re         real,
                                mu_Z_im         real,

                                mu_H_re         real,
                                mu_H_im         real,
                                Z_H_re_band     real,
                                Z_H_im_band     real,
                                Z_H_re_res      real,
                                Z_H_im_res      real,

                                CONSTRAINT pk_drt_eis_1 PRIMARY KEY ( drt_id, freq ),
                                FOREIGN KEY ( drt_id ) REFERENCES drt_Analyse( drt_id ) ON DELETE CASCADE
                            );";
                SQLiteCommand cmd = new SQLiteCommand(sqlCmd, conn);
                cmd.ExecuteScalar();

                sqlCmd = @"CREATE TABLE IF NOT EXISTS drt_eis_score (
                                drt_id          integer NOT NULL,

                                s_res_re_1      real,
                                s_res_im_1      real,
                                s_res_re_2      real,
                                s_res_im_2      real,
                                s_res_re_3      real,
                                s_res_im_3      real,
                                s_mu_re         real,
                                s_mu_im         real,
                                s_HD_re         real,
                                s_HD_im         real,
                                s_JSD_re        real,
                                s_JSD_im        real,

                                CONSTRAINT pk_drt_eis_2 PRIMARY KEY ( drt_id ),
                                FOREIGN KEY ( drt_id ) REFERENCES drt_Analyse( drt_id ) ON DELETE CASCADE
                            );";
                cmd = new SQLiteCommand(sqlCmd, conn);
                cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in CreateDrtTablesEis_HBT");
            }
            logger.ConditionalTrace("< CreateDrtTablesEis_HBT");
        }

        #endregion
        #endregion
        #endregion
    }
}
