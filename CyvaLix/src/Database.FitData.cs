/*
 * Maps a measurement's data meaning to the point-field expressions for potential, current and
 * second current. It also reads and writes fit results, fit settings blobs and method parameter
 * blobs in SQLite databases chosen by an integer hash. Connections come from shared lookups keyed
 * by that hash: fit tables go through GetCalcDBConnection and the measurement table through
 * GetConnection or ExecuteScalar. Bulk writers build one multi-row INSERT per call by string
 * concatenation and switch the calling thread to en-US culture first. Blob readers fill
 * caller-allocated marshalled arrays, so callers query the blob size first and size the array from
 * it.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using NLog;
using System.Data.SQLite;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Numerics;

namespace CyvaLix
{
    /// <summary>
    /// Database
    /// </summary>
    public static partial class Database
    {
        #region Data Meaning
        /// <summary>
        /// Returns the expression that selects the potential from a point, such as "p.x". For
        /// example, XYZ_Ia_Em_Im gives "p.y", and XYZ_T_Im_Em gives "p.z".
        /// </summary>
        private static string GetE(DataMeaningType datameaning)
        {
            // "0" is the fallback for any meaning with no potential column, such as XYZ_T_Im_I2m
            // or XYZ_T_Crate_Rp, so callers always get a usable expression.
            string E = "0";

            switch (datameaning)
            {
                case DataMeaningType.XYZ_Ea_Im_Em:
                case DataMeaningType.XYZ_Ea_Im_I2m:
                case DataMeaningType.XYZ_Ea_Iac:
                case DataMeaningType.XYZ_Ea_DtDe:
                case DataMeaningType.XYZ_Ea_Im:
                    E = "p.x";
                    break;
                case DataMeaningType.XYZ_Ia_Em_Im:
                    E = "p.y";
                    break;
                case DataMeaningType.XYZ_T_Im_Em:
                    E = "p.z";
                    break;
                case DataMeaningType.XYZ_T_Em_Im:
                    E = "p.y";
                    break;
                case DataMeaningType.XYZ_T_Em:
                    E = "p.y";
                    break;
                // XYZ_T_Crate_Rp is listed only to share the default branch: it yields "0" and
                // logs at debug level.
                case DataMeaningType.XYZ_T_Crate_Rp:
                default:
                    logger.ConditionalDebug("No E data for {0}", datameaning);
                    break;
            }

            return E;
        }

        /// <summary>
        /// Returns the expression for the current, with the same "0" fallback. For example,
        /// XYZ_Ia_Em_Im gives "p.x", XYZ_T_Em_Im gives "p.z", and XYZ_T_Em gives "0" even though
        /// GetE gives "p.y" for it.
        /// </summary>
        private static string GetI(DataMeaningType datameaning)
        {
            string I = "0";

            switch (datameaning)
            {
                case DataMeaningType.XYZ_Ea_Im_Em:
                case DataMeaningType.XYZ_Ea_Im_I2m:
                case DataMeaningType.XYZ_T_Im_Em:
                case DataMeaningType.XYZ_T_Im_I2m:
                case DataMeaningType.XYZ_Ea_Iac:
                case DataMeaningType.XYZ_Ea_Im:
                    I = "p.y";
                    break;
                case DataMeaningType.XYZ_Ia_Em_Im:
                    I = "p.x";
                    break;
                case DataMeaningType.XYZ_T_Em_Im:
                    I = "p.z";
                    break;
                case DataMeaningType.XYZ_T_Crate_Rp:
                default:
                    logger.ConditionalDebug("No I data for {0}", datameaning);
                    break;
            }

            return I;
        }

        /// <summary>
        /// Returns "p.z" only for the two meanings that carry a second current. Every other
        /// meaning, including all the E/I meanings above, yields "0".
        /// </summary>
        private static string GetI2(DataMeaningType datameaning)
        {
            string I2 = "0";

            switch (datameaning)
            {
                case DataMeaningType.XYZ_Ea_Im_I2m:
                case DataMeaningType.XYZ_T_Im_I2m:
                    I2 = "p.z";
                    break;
                default:
                    logger.ConditionalDebug("No I2 data for {0}", datameaning);
                    break;
            }

            return I2;
        }
        #endregion

        /// <summary>
        /// Extension method that wraps the text in double quotes without escaping any quotes
        /// already inside it. Because string concatenation treats null as empty, a null input gives
        /// a pair of quotes with nothing between them.
        /// </summary>
        public static string Quoted(this String str)
        {
            return "\"" + str + "\"";
        }
        #region Units and Analog Labels
        /// <summary>
        /// Looks up the connection registered under dbHash and asks ColumnInfo for the unit of the
        /// column in measurement MeasID.
        /// </summary>
        public static String GetUnitString(Column column, Int32 dbHash, Int32 MeasID)
        {
            // The null-conditional operator turns a null entry in DbConnectionList into a null
            // connection, which the next line maps to an empty string.
            var connection = DbConnectionList[dbHash]?.DBConnection;
            if (connection == null)
                return String.Empty;
            return ColumnInfo.GetUnitString(column, connection, MeasID);
        }
        /// <summary>
        /// Same lookup as GetUnitString, but returns the analog label that ColumnInfo derives from
        /// the measurement's method.
        /// </summary>
        public static String GetAnalogLabelString(Column column, Int32 dbHash, Int32 MeasID)
        {
            var connection = DbConnectionList[dbHash]?.DBConnection;
            if (connection == null)
                return String.Empty;
            return ColumnInfo.GetAnalogLabelFromMethod(column, connection, MeasID);
        }
        #endregion
        #region QueryFunctions

        /// <summary>
        /// Returns the first column of the first row of the query's result, which is null when the
        /// query returns no rows.
        /// </summary>
        private static object RunQuery(SQLiteConnection connection, string sql)
        {
            // When connection is null the command never runs. The caller then gets this fresh
            // object, which it can tell apart from a null scalar result.
            var retVal = new object();

            if (connection != null)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    retVal = cmd.ExecuteScalar();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Like the plain RunQuery, but passes the scalar through func and returns what func
        /// returns. func is not called when connection is null.
        /// </summary>
        private static object RunQuery(SQLiteConnection connection, string sql, Func<object, object> func)
        {
            var retVal = new object();

            if (connection != null)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    retVal = func(cmd.ExecuteScalar());
                }
            }

            return retVal;
        }

        /// <summary>
        /// Runs the query and hands the scalar to func, returning nothing. With a null connection,
        /// func is never invoked.
        /// </summary>
        private static void RunQuery(SQLiteConnection connection, string sql, Action<object> func)
        {
            if (connection != null)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    func(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Runs each statement in list order on its own command. The scalars come back in the same
        /// order, so result index i belongs to sqlList[i]; with a null connection the list is
        /// empty.
        /// </summary>
        private static List<object> RunQuerySet(SQLiteConnection connection, List<string> sqlList)
        {
            var retVal = new List<object>();

            if (connection != null)
            {
                for (int i = 0; i < sqlList.Count; i++)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sqlList[i], connection))
                    {
                        retVal.Add(cmd.ExecuteScalar());
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Delegates each statement to the Func overload of RunQuery. With a null connection the
        /// loop is skipped and an empty list comes back.
        /// </summary>
        private static List<object> RunQuerySet(SQLiteConnection connection, List<string> sqlList, Func<object, object> func)
        {
            var retVal = new List<object>();

            if (connection != null)
            {
                for (int i = 0; i < sqlList.Count; i++)
                {
                    retVal.Add(RunQuery(connection, sqlList[i], func));
                }
            }

            return retVal;
        }

        /// <summary>
        /// There is no connection check here: RunQuery does it per statement, so with a null
        /// connection the loop runs but no action is called.
        /// </summary>
        private static void RunQuerySet(SQLiteConnection connection, List<string> sqlList, Action<object> func)
        {

            for (int i = 0; i < sqlList.Count; i++)
            {
                RunQuery(connection, sqlList[i], func);
            }
        }

        /// <summary>
        /// The reader is disposed as soon as func returns, so func must do all its reading inside
        /// the call and keep no reference to the reader.
        /// </summary>
        private static void RunQueryReader(SQLiteConnection connection, string sql, Action<SQLiteDataReader> func)
        {
            if (connection != null)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    using (SQLiteDataReader sqlReader = cmd.ExecuteReader())
                    {
                        func(sqlReader);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an adapter around a new command without running anything or checking connection.
        /// The caller owns the returned adapter and its command.
        /// </summary>
        private static SQLiteDataAdapter RunAdapterQuery(SQLiteConnection connection, string sql)
        {
            return new SQLiteDataAdapter(new SQLiteCommand(sql, connection));
        }

        #endregion
        #region GarteniaFit

        /// <summary>
        /// Inserts all time-fit records for analysis anaId in one multi-row INSERT. It returns true
        /// only when the row count reported by SQLite equals length, which the marshaller also uses
        /// as the array's element count.
        /// </summary>
        public static bool FitDataTimeWrite(Int32 dbHash, Int32 anaId,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]
            GarteniaFitResultTimePackage[] garteniaFitResultTimePackage, UInt32 length)
        {
            logger.ConditionalTrace("> FitDataTimeWrite {0}", anaId);
            // Doubles are concatenated into the SQL text, so en-US culture makes 1.5 render as
            // "1.5" rather than "1,5", which would add a column to the VALUES tuple. The culture
            // change stays on the calling thread after return.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var result = false;
            try
            {
                var conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    // Each record appends a tuple such as "(7,0,0.25,1.5,3)". Two records give
                    // "VALUES (7,0,...), (7,1,...), ", which the trims below turn into valid SQL.
                    var sqlStatement =
                        "INSERT INTO analysis_FitTime(analysis_id, analysis_row,  x, y, z) VALUES ";
                    foreach (var rec in garteniaFitResultTimePackage)
                    {
                        sqlStatement += "(";
                        sqlStatement += anaId;
                        sqlStatement += ",";
                        sqlStatement += rec.RowId;
                        sqlStatement += ",";
                        sqlStatement += rec.valX;
                        sqlStatement += ",";
                        sqlStatement += rec.valY;
                        sqlStatement += ",";
                        sqlStatement += rec.valZ;
                        sqlStatement += "), ";
                    }
                    // Removes the trailing space first and then the trailing comma. The order
                    // matters because TrimEnd(',') stops at the space.
                    sqlStatement = sqlStatement.TrimEnd();
                    sqlStatement = sqlStatement.TrimEnd(',');

                    using (var writecmd = new SQLiteCommand(sqlStatement, conn))
                    {
                        var numIns = writecmd.ExecuteNonQuery();
                        // If the array is empty, the statement ends at "VALUES" and execution
                        // throws. The handler below catches it and the method returns false.
                        result = numIns == length;
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure, including a missing table or a syntax error, is logged at fatal
                // level and ends as a false return rather than an exception.
                logger.Fatal(e, "Exception in FitDataTimeWrite");
            }

            logger.ConditionalTrace("< FitDataTimeWrite {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Inserts a single time-fit row with bound parameters instead of concatenated text. It
        /// returns true once the command has executed without throwing, regardless of how many rows
        /// it reports.
        /// </summary>
        public static bool FitDataTimeLinesWrite(Int32 dbHash, Int32 anaId, Int32 rowId, Double valX, Double valY,
            Double valZ)
        {
            logger.ConditionalTrace("> FitDataTimeLinesWrite {0}", anaId);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var result = false;
            try
            {
                var conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    var sqlStatement =
                        @"INSERT INTO analysis_FitTime(analysis_id, analysis_row, x, y, z) 
                            VALUES (@analysis_id, @analysis_row, @x, @y, @z)";
                    using (var writecmd = new SQLiteCommand(sqlStatement, conn))
                    {
                        writecmd.Parameters.Add("@analysis_id", DbType.Int32).Value = anaId;
                        writecmd.Parameters.Add("@analysis_row", DbType.Int32).Value = rowId;
                        writecmd.Parameters.Add("@x", DbType.String).Value = valX;
                        writecmd.Parameters.Add("@y", DbType.String).Value = valY;
                        writecmd.Parameters.Add("@z", DbType.String).Value = valZ;
                        writecmd.ExecuteNonQuery();
                    }
                    // Reached only when ExecuteNonQuery did not throw. A null connection skips
                    // this, and the method returns false.
                    result = true;
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in FitDataTimeLinesWrite");
            }
            logger.ConditionalTrace("< FitDataTimeLinesWrite {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Same algorithm as FitDataTimeWrite, but the rows go into analysis_FitKK. It builds one
        /// concatenated multi-row INSERT under en-US culture and succeeds only when the inserted
        /// count equals length.
        /// </summary>
        public static bool FitDataKKWrite(Int32 dbHash, Int32 anaId,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]
            GarteniaFitResultKKPackage[] garteniaFitResultKKPackage, UInt32 length)
        {
            logger.ConditionalTrace("> FitDataKKWrite {0}", anaId);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var result = false;
            try
            {
                var conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    var sqlStatement = "INSERT INTO analysis_FitKK(analysis_id,analysis_row,  x, y, z) VALUES ";
                    foreach (var rec in garteniaFitResultKKPackage)
                    {
                        sqlStatement += "(";
                        sqlStatement += anaId;
                        sqlStatement += ",";
                        sqlStatement += rec.RowId;
                        sqlStatement += ",";
                        sqlStatement += rec.valX;
                        sqlStatement += ",";
                        sqlStatement += rec.valY;
                        sqlStatement += ",";
                        sqlStatement += rec.valZ;
                        sqlStatement += "), ";
                    }
                    sqlStatement = sqlStatement.TrimEnd();
                    sqlStatement = sqlStatement.TrimEnd(',');
                    using (var writecmd = new SQLiteCommand(sqlStatement, conn))
                    {
                        var numIns = writecmd.ExecuteNonQuery();
                        result = numIns == length;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in FitDataKKWrite");
            }

            logger.ConditionalTrace("< FitDataKKWrite {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Single-row, parameterized counterpart of FitDataKKWrite. It is true whenever the insert
        /// executes on an existing connection.
        /// </summary>
        public static bool FitDataKKLinesWrite(Int32 dbHash, Int32 anaId, Int32 rowId, Double valX, Double valY,
            Double valZ)
        {
            logger.ConditionalTrace("> FitDataKKLinesWrite {0}", anaId);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var result = false;
            try
            {
                var conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    var sqlStatement =
                        @"INSERT INTO analysis_FitKK(analysis_id, analysis_row, x, y, z) 
                            VALUES (@analysis_id, @analysis_row, @x, @y, @z)";
                    using (var writecmd = new SQLiteCommand(sqlStatement, conn))
                    {
                        writecmd.Parameters.Add("@analysis_id", DbType.Int32).Value = anaId;
                        writecmd.Parameters.Add("@analysis_row", DbType.Int32).Value = rowId;
                        writecmd.Parameters.Add("@x", DbType.String).Value = valX;
                        writecmd.Parameters.Add("@y", DbType.String).Value = valY;
                        writecmd.Parameters.Add("@z", DbType.String).Value = valZ;
                        writecmd.ExecuteNonQuery();
                    }
                    result = true;
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in FitDataKKLinesWrite");
            }

            logger.ConditionalTrace("< FitDataKKLinesWrite {0}", result.ToString());
            return result;
        }


        /// <summary>
        /// Writes full fit-result records, 62 values each (analysis id, row id and twenty groups of
        /// three), as one multi-row INSERT into analysis_FitData.
        /// </summary>
        public static bool FitDataLinesWrite(Int32 dbHash, Int32 anaId,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]
            FitResultRec[] fitResultRec, Int32 length)
        {
            logger.ConditionalTrace("> FitDataLinesWrite {0}", anaId);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var result = false;
            try
            {
                var conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    // The column list order must match the order in which the loop below appends
                    // record fields. Any column added to one must be added to the other at the
                    // same position.
                    var sqlStatement = "INSERT INTO analysis_FitData";
                    sqlStatement += "(analysis_id, analysis_row, ";
                    sqlStatement += "Fdn_1, Fdn_2, Fdn_3,";
                    sqlStatement += "Fdh_1, Fdh_2, Fdh_3,";
                    sqlStatement += "Z2M_1, Z2M_2, Z2M_3,";
                    sqlStatement += "Z2F_1, Z2F_2, Z2F_3,";
                    sqlStatement += "Z3M_1, Z3M_2, Z3M_3,";
                    sqlStatement += "Z3F_1, Z3F_2, Z3F_3,";
                    sqlStatement += "II1_1, II1_2, II1_3,";
                    sqlStatement += "II2_1, II2_2, II2_3,";
                    sqlStatement += "II3_1, II3_2, II3_3,";
                    sqlStatement += "IO1_1, IO1_2, IO1_3,";
                    sqlStatement += "IO2_1, IO2_2, IO2_3,";
                    sqlStatement += "IO3_1, IO3_2, IO3_3,";
                    sqlStatement += "IOR_1, IOR_2, IOR_3,";
                    sqlStatement += "VI1_1, VI1_2, VI1_3,";
                    sqlStatement += "VI2_1, VI2_2, VI2_3,";
                    sqlStatement += "VI3_1, VI3_2, VI3_3,";
                    sqlStatement += "VO1_1, VO1_2, VO1_3,";
                    sqlStatement += "VO2_1, VO2_2, VO2_3,";
                    sqlStatement += "VO3_1, VO3_2, VO3_3,";
                    sqlStatement += "VOR_1, VOR_2, VOR_3";
                    sqlStatement += ") VALUES";
                    // Each record becomes "(anaId,RowId,Fdn_1,...,VOR_3), ". Here "VALUES" is
                    // followed directly by the first tuple, and the trims after the loop remove
                    // the last ", ".
                    foreach (var rec in fitResultRec)
                    {
                        sqlStatement += "(" + anaId;
                        sqlStatement += "," + rec.RowId;
                        sqlStatement += "," + rec.Fdn_1;
                        sqlStatement += "," + rec.Fdn_2;
                        sqlStatement += "," + rec.Fdn_3;
                        sqlStatement += "," + rec.Fdh_1;
                        sqlStatement += "," + rec.Fdh_2;
                        sqlStatement += "," + rec.Fdh_3;
                        sqlStatement += "," + rec.Z2M_1;
                        sqlStatement += "," + rec.Z2M_2;
                        sqlStatement += "," + rec.Z2M_3;
                        sqlStatement += "," + rec.Z2F_1;
                        sqlStatement += "," + rec.Z2F_2;
                        sqlStatement += "," + rec.Z2F_3;
                        sqlStatement += "," + rec.Z3M_1;
                        sqlStatement += "," + rec.Z3M_2;
                        sqlStatement += "," + rec.Z3M_3;
                        sqlStatement += "," + rec.Z3F_1;
                        sqlStatement += "," + rec.Z3F_2;
                        sqlStatement += "," + rec.Z3F_3;
                        sqlStatement += "," + rec.II1_1;
                        sqlStatement += "," + rec.II1_2;
                        sqlStatement += "," + rec.II1_3;
                        sqlStatement += "," + rec.II2_1;
                        sqlStatement += "," + rec.II2_2;
                        sqlStatement += "," + rec.II2_3;
                        sqlStatement += "," + rec.II3_1;
                        sqlStatement += "," + rec.II3_2;
                        sqlStatement += "," + rec.II3_3;
                        sqlStatement += "," + rec.IO1_1;
                        sqlStatement += "," + rec.IO1_2;
                        sqlStatement += "," + rec.IO1_3;
                        sqlStatement += "," + rec.IO2_1;
                        sqlStatement += "," + rec.IO2_2;
                        sqlStatement += "," + rec.IO2_3;
                        sqlStatement += "," + rec.IO3_1;
                        sqlStatement += "," + rec.IO3_2;
                        sqlStatement += "," + rec.IO3_3;
                        sqlStatement += "," + rec.IOR_1;
                        sqlStatement += "," + rec.IOR_2;
                        sqlStatement += "," + rec.IOR_3;
                        sqlStatement += "," + rec.VI1_1;
                        sqlStatement += "," + rec.VI1_2;
                        sqlStatement += "," + rec.VI1_3;
                        sqlStatement += "," + rec.VI2_1;
                        sqlStatement += "," + rec.VI2_2;
                        sqlStatement += "," + rec.VI2_3;
                        sqlStatement += "," + rec.VI3_1;
                        sqlStatement += "," + rec.VI3_2;
                        sqlStatement += "," + rec.VI3_3;
                        sqlStatement += "," + rec.VO1_1;
                        sqlStatement += "," + rec.VO1_2;
                        sqlStatement += "," + rec.VO1_3;
                        sqlStatement += "," + rec.VO2_1;
                        sqlStatement += "," + rec.VO2_2;
                        sqlStatement += "," + rec.VO2_3;
                        sqlStatement += "," + rec.VO3_1;
                        sqlStatement += "," + rec.VO3_2;
                        sqlStatement += "," + rec.VO3_3;
                        sqlStatement += "," + rec.VOR_1;
                        sqlStatement += "," + rec.VOR_2;
                        sqlStatement += "," + rec.VOR_3;
                        sqlStatement += "), ";
                    }
                    sqlStatement = sqlStatement.TrimEnd();
                    sqlStatement = sqlStatement.TrimEnd(',');
                    // Logs the whole generated statement at trace level, which is useful for
                    // checking the column/value alignment when a field is added.
                    logger.ConditionalTrace("= FitDataLinesWrite {0}", sqlStatement.ToString());
                    using (var writecmd = new SQLiteCommand(sqlStatement, conn))
                    {
                        var numIns = writecmd.ExecuteNonQuery();
                        result = numIns == length;
                    }
                    result = true;
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in FitDataLinesWrite");
            }

            logger.ConditionalTrace("< FitDataLinesWrite {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Reads the description and the blob byte length of fit setting fitId. Callers use fitSize
        /// to allocate the array passed to FitInputDataRead.
        /// </summary>
        public static bool FitInputRead(Int32 dbHash, Int32 fitId, ref Int32 fitSize,
            [MarshalAs(UnmanagedType.BStr)] ref String fitDesc)
        {
            logger.ConditionalTrace("> FitInputRead {0}", fitId);
            var result = false;
            try
            {
                var conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    var sqlStatement =
                        $"SELECT Description, length(Data) FROM analysis_FitSettings WHERE analysisfit_id={fitId}";
                    using (var readcmd = new SQLiteCommand(sqlStatement, conn))
                    {
                        using (SQLiteDataReader sqlReader = readcmd.ExecuteReader())
                        {
                            // Only the first matching row is used. With no match, fitSize and
                            // fitDesc keep the caller's values and the method returns false.
                            if (sqlReader.Read())
                            {
                                fitDesc = sqlReader.GetString(0);
                                fitSize = sqlReader.GetInt32(1);
                                result = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in FitInputRead");
            }

            logger.ConditionalTrace("< FitInputRead {0} size={1} desc={2}", result.ToString(), fitSize, fitDesc);
            return result;
        }

        /// <summary>
        /// Copies the settings blob of fitId byte by byte into the Val fields of the caller's
        /// array. The array must hold at least as many elements as the size reported by
        /// FitInputRead.
        /// </summary>
        public static bool FitInputDataRead(Int32 dbHash, Int32 fitId,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]
            GarteniaAnaPackage[] garteniaAnaPackage, Int32 length)
        {
            logger.ConditionalTrace("> FitInputDataRead {0}", fitId);
            var result = false;
            try
            {
                var conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    var sqlStatement =
                        $"SELECT Data FROM analysis_FitSettings WHERE analysisfit_id={fitId}";
                    using (var readcmd = new SQLiteCommand(sqlStatement, conn))
                    {
                        using (SQLiteDataReader sqlReader = readcmd.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                // An array shorter than the blob throws IndexOutOfRangeException,
                                // which the handler logs, and the method returns false.
                                for (int i = 0; i < ((byte[])sqlReader.GetValue(0)).Length; i++)
                                {
                                    garteniaAnaPackage[i].Val = ((byte[])sqlReader.GetValue(0))[i];
                                }
                            }
                            // Set after the read loop, so a fitId with no row still returns true
                            // and leaves the array unchanged.
                            result = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in FitInputDataRead");
            }

            logger.ConditionalTrace("< FitInputDataRead {0}", result.ToString());
            return result;
        }

        /// <summary>
        /// Saves a description and byte blob as fit settings and returns the row id used. An id of
        /// -1 inserts a new row, and any other id updates that row. The return value is 0 on any
        /// failure.
        /// </summary>
        public static UInt32 FitInputWrite(Int32 dbHash, Int32 fitId, [MarshalAs(UnmanagedType.BStr)] String fitDesc,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)]
            GarteniaAnaPackage[] garteniaAnaPackage, Int32 length)
        {
            logger.ConditionalTrace("> FitInputWrite {0}", fitId);
            var retval = (UInt32)0;

            try
            {
                var conn = GetCalcDBConnection(dbHash);
                if (conn != null)
                {
                    // -1 is the marker for a new record. For example, FitInputWrite(h, -1, "d",
                    // pkg, n) inserts and returns the new id, while FitInputWrite(h, 12, ...)
                    // updates row 12 and returns 12.
                    if (fitId == -1)
                    {
                        var sqlStatement = @"INSERT INTO analysis_FitSettings (description, data) 
                            VALUES (@description, @data)";
                        using (var writecmd = new SQLiteCommand(sqlStatement, conn))
                        {
                            writecmd.Parameters.Add("@description", DbType.String).Value = fitDesc;
                            // The blob size comes from the array's own Length; length is used only
                            // by the marshaller to size the incoming array.
                            byte[] resByteField = new byte[garteniaAnaPackage.Length];
                            for (int i = 0; i < garteniaAnaPackage.Length; i++)
                            {
                                resByteField[i] = garteniaAnaPackage[i].Val;
                            }
                            writecmd.Parameters.Add("@data", DbType.Binary).Value = resByteField;
                            writecmd.ExecuteNonQuery();
                        }
                        // Takes the new id as the largest analysisfit_id in the table, which
                        // assumes ids grow with each insert. ExecuteScalarCalc writes it into
                        // retval.
                        ExecuteScalarCalc(dbHash, "SELECT MAX(analysisfit_id) FROM analysis_FitSettings", ref retval);
                    }
                    else
                    {
                        var sqlstatement =
                            @"UPDATE analysis_FitSettings SET description=@description, data=@data 
                            WHERE analysisfit_id=@analysisfit_id";
                        using (var writecmd = new SQLiteCommand(sqlstatement, conn))
                        {
                            writecmd.Parameters.Add("@description", DbType.String).Value = fitDesc;
                            byte[] resByteField = new byte[garteniaAnaPackage.Length];
                            for (int i = 0; i < garteniaAnaPackage.Length; i++)
                            {
                                resByteField[i] = garteniaAnaPackage[i].Val;
                            }
                            writecmd.Parameters.Add("@data", DbType.Binary).Value = resByteField;
                            writecmd.Parameters.Add("@analysisfit_id", DbType.String).Value = fitId;
                            writecmd.ExecuteNonQuery();
                            // A negative fitId other than -1 makes Convert.ToUInt32 throw
                            // OverflowException after the UPDATE has already run. The handler then
                            // logs it and 0 is returned.
                            retval = Convert.ToUInt32(fitId);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in FitInputWrite");
            }

            logger.ConditionalTrace("< FitInputWrite {0}", retval.ToString());
            return retval;
        }
        #endregion
        #region MethodParameter
        /// <summary>
        /// Returns the byte length of the mt blob of measurement measId through querySize. The bool
        /// result and the value come from ExecuteScalar for the database registered under dbHash.
        /// </summary>
        public static bool GetMtPackageSize(Int32 dbHash, Int32 measId, ref UInt32 querySize)
        {
            logger.ConditionalTrace("> GetMtPackageSize {0}", measId);
            //query data.
            var query = $"SELECT length(mt) FROM measurement WHERE measurement_id={measId}";
            // The size is meant to allocate the array for GetMtPackageData before the blob is
            // fetched.
            var result = ExecuteScalar(dbHash, query, ref querySize);
            logger.ConditionalTrace("< GetMtPackageSize {0} size={1}", result.ToString(), querySize);
            return result;
        }

        /// <summary>
        /// Copies the mt blob of measurement measId byte by byte into the caller's array. The
        /// connection comes from GetConnection rather than the calculation database used by the fit
        /// methods.
        /// </summary>
        public static bool GetMtPackageData(Int32 dbHash, Int32 measId,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]
            GarteniaMtDataPackage[] unmanagedArray, UInt32 length)
        {
            logger.ConditionalTrace("> GetMtPackageData {0}", measId);
            var result = false;
            try
            {
                // A null connection skips the read, and the method returns false.
                var conn = GetConnection(dbHash);
                if (conn != null)
                {
                    var sqlStatement =
                        $"SELECT mt FROM measurement WHERE measurement_id={measId}";
                    using (var readcmd = new SQLiteCommand(sqlStatement, conn))
                    {
                        using (SQLiteDataReader sqlReader = readcmd.ExecuteReader())
                        {
                            while (sqlReader.Read())
                            {
                                byte[] mt = (byte[])sqlReader.GetValue(0);

                                // The loop runs over the blob length, not length, so an array
                                // smaller than the blob throws. The error is logged and false is
                                // returned.
                                for (int i = 0; i < mt.Length; i++)
                                {
                                    unmanagedArray[i].Val = mt[i];
                                }
                            }
                            // Like FitInputDataRead, this is true even when no measurement row
                            // matched and nothing was copied.
                            result = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in GetMtPackageData");
            }

            logger.ConditionalTrace("< GetMtPackageData {0} l={1}", result.ToString(), length);
            return result;
        }
        #endregion
    }
}
