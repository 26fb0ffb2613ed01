/*
 * Works on connections already registered in DbConnectionList under an integer hash, running SQL
 * against the measurement database and, through GetCalcDBConnection, its .calc companion.
 * InitDatabaseInfo builds the per-measurement cache: it turns the key/value method table into
 * technique and data meaning, reads completion from end_time, and loads CycliScan tasks and Mixed
 * Mode stages. It then takes the last calculated point and cycle from the .calc file and flags
 * extra data parts through GetDataParts. The query helpers read rows into GarteniaPoint arrays,
 * passing each point through ApplyTransforms when a transform list and column layout are given.
 * Lookups such as GetDataMeaning and CheckIfFinshed run InitDatabaseInfo again when a measurement
 * id is not yet cached, and most helpers log their own exceptions and report failure through a
 * bool, an empty string or a default value.
 */
namespace CyvaLix
{
    using CyvaLix.DataTransform.Interfaces;
    using CyvaLix.DataTransform.Service;
    using NLog;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.IO;
    using System.Runtime.InteropServices;
    using static CyvaLix.Database;

    /// <summary>
    /// Gartenia database access class
    /// Contains all the method for accessing the gartenia databases (.idf)
    /// Database functions and calculated functions (.calc)
    /// NLog is used for logging 
    /// </summary>
    public static partial class Database
    {
        /// <summary>
        /// QueryXYZI
        /// Query the complete pointdata
        /// </summary>
        /// <param name="DbHash"></param>
        /// <param name="sql"></param>
        /// <param name="unmanagedArray"></param>
        /// <param name="unmanagedArrayPointIDs"></param>
        /// <param name="cycleIndices"></param>
        /// <param name="recordcount"></param>
        /// <returns></returns>
        private static bool QueryXYZID(int DbHash, string sql, [Out] out GarteniaPoint[] unmanagedArray, [Out] out int[] unmanagedArrayPointIDs, [Out] out CycleIndices[] cycleIndices, [Out] out Int32 recordcount, IDataTransformList transformList = null, Column[] columns = null)
        {
            // Reads every row of the query into three parallel outputs of equal length: a
            // transformed point, its point id and its cycle indices. The query must return at
            // least eleven columns in a fixed order: x, y and z as doubles at 0 to 2, the point id
            // at 3, then cycle, level, charge cycle, sequence index, sequence depth, mux channel
            // and wex channel as integers at 4 to 10. Returns true only when the reader ran to the
            // end.
            logger.ConditionalTrace("> QueryXYZI");
            logger.ConditionalDebug(sql);

            bool success = false;
            // recordcount rises once per row read, so after an exception part way through it still
            // reports the rows read before the failure.
            recordcount = 0;
            List<CycleIndices> cycleList = new List<CycleIndices>();
            List<Int32> pointList = new List<Int32>();

            List<GarteniaPoint> pointArray = new List<GarteniaPoint>();

            // The out arrays start empty so callers get non-null arrays even when the connection
            // is missing or the query throws.
            unmanagedArray = new GarteniaPoint[] { };
            unmanagedArrayPointIDs = new int[] { };

            //XYZ
            try
            {
                // An unknown hash gives null; the method then returns false with empty arrays,
                // because the ToArray calls below still run on the empty lists.
                var db = GetConnection(DbHash);
                if (db != null)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, db))
                    {
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Each point is transformed as soon as it is read, so the stored
                                // X, Y and Z are already the transformed values; with no transform
                                // list or columns the point passes through unchanged.
                                pointArray.Add(ApplyTransforms(new GarteniaPoint { X = reader.GetDouble(0), Y = reader.GetDouble(1), Z = reader.GetDouble(2) }, transformList, columns));
                                // GetInt32 throws on a NULL column value, so a row with a NULL id
                                // or index ends the read through the catch below.
                                pointList.Add(reader.GetInt32(3));
                                cycleList.Add(new CycleIndices
                                {
                                    Cycle = reader.GetInt32(4),
                                    Level = reader.GetInt32(5),
                                    ChargeCycle = reader.GetInt32(6),
                                    SequenceIndex = reader.GetInt32(7),
                                    SequenceDepth = reader.GetInt32(8),
                                    MuxChannel = reader.GetInt32(9),
                                    WexChannel = reader.GetInt32(10),
                                });

                                recordcount++;
                            }
                            success = true;
                        }
                    }
                }
                // These conversions sit inside the try, so after an exception the point and id
                // arrays stay empty.
                unmanagedArray = pointArray.ToArray();
                unmanagedArrayPointIDs = pointList.ToArray();
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in QueryXYZI");
            }
            // cycleIndices is filled outside the try, so after an exception part way through it
            // holds the cycle rows read so far while the point and id arrays stay empty.
            cycleIndices = cycleList.ToArray();
            logger.ConditionalTrace("< QueryXYZI {0}", success.ToString());
            return success;
        }

        /// <summary>
        /// ExecuteScalar
        /// Query that expects an value in return. Expected numeric value
        /// </summary>
        /// <param name="DbHash"></param>
        /// <param name="sql"></param>
        /// <param name="queryresult"></param>
        /// <returns></returns>
        private static bool ExecuteScalar(int DbHash, string sql, ref uint queryresult)
        {
            // Runs a query that yields one number, such as a MAX, and returns it as an unsigned
            // 32-bit value. The result stays 0 and the method returns false when the query yields
            // no row or NULL, when the hash is unknown, or when conversion fails.
            logger.ConditionalTrace("> ExecuteScalar");
            logger.ConditionalDebug(sql);
            bool success = false;

            // Reset first so a caller that reuses one variable for several queries never sees the
            // previous query's value after a failure; GetDataParts reuses its variable this way.
            queryresult = 0;

            try
            {
                var db = GetConnection(DbHash);
                if (db != null)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, db))
                    {
                        var object_queryResult = cmd.ExecuteScalar();
                        // ExecuteScalar returns null when no row comes back and DBNull when the
                        // first column is NULL, as a MAX over no rows does; both count as no
                        // result.
                        if (object_queryResult != null && object_queryResult != DBNull.Value)
                        {
                            // Convert.ToUInt32 also parses numeric text, which lets method-table
                            // values stored as text, such as the Tasks or Stages count, be read
                            // here. A value of -1, above 4294967295 or not an integer throws and
                            // ends in the catch with the result still 0.
                            queryresult = Convert.ToUInt32(object_queryResult);
                            success = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in ExecuteScalar");
            }
            logger.ConditionalTrace("< ExecuteScalar {0} {1}", success.ToString(), queryresult);
            return success;
        }

        private static bool ExecuteScalarCalc(int DbHash, string sql, ref uint queryresult)
        {
            // Same contract as the numeric ExecuteScalar, but runs against the calculated-results
            // database that GetCalcDBConnection returns for the hash instead of the measurement
            // database.
            logger.ConditionalTrace("> ExecuteScalarCalc");
            logger.ConditionalDebug(sql);
            bool success = false;

            queryresult = 0;

            try
            {
                var db = GetCalcDBConnection(DbHash);
                if (db != null)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, db))
                    {
                        var object_queryResult = cmd.ExecuteScalar();
                        if (object_queryResult != null && object_queryResult != DBNull.Value)
                        {
                            queryresult = Convert.ToUInt32(object_queryResult);
                            success = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in ExecuteScalarCalc");
            }
            logger.ConditionalTrace("< ExecuteScalarCalc {0} {1}", success.ToString(), queryresult);
            return success;
        }

        /// <summary>
        /// ExecuteScalar
        /// Query that expects an value in return. Expected text value
        /// </summary>
        /// <param name="DbHash"></param>
        /// <param name="sql"></param>
        /// <param name="queryresult"></param>
        /// <returns></returns>
        private static bool ExecuteScalar(int DbHash, string sql, out string queryresult)
        {
            // Text form of ExecuteScalar: the first column of the first row is converted with
            // Convert.ToString, so numbers come back in string form. The output is an empty string
            // and the method returns false when there is no row, the value is NULL or the query
            // throws.
            logger.ConditionalTrace("> ExecuteScalar");
            logger.ConditionalDebug(sql);
            bool success = false;

            queryresult = "";

            try
            {
                var db = GetConnection(DbHash);
                if (db != null)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, db))
                    {
                        var object_queryResult = cmd.ExecuteScalar();
                        if (object_queryResult != null && object_queryResult != DBNull.Value)
                        {
                            queryresult = Convert.ToString(object_queryResult);
                            success = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Fatal(ex, "Exception in ExecuteScalar");
            }
            logger.ConditionalTrace("< ExecuteScalar {0} {1}", success.ToString(), queryresult);
            return success;
        }

        /// <summary>
        /// QueryXYZ
        /// Query all points (x,y,z) from a query
        /// </summary>
        /// <param name="DbHash"></param>
        /// <param name="sql"></param>
        /// <param name="pointlist"></param>
        /// <param name="arraySize"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private static bool QueryXYZ(int DbHash, string sql, GarteniaPoint[] pointlist, int arraySize, out int length, IDataTransformList transformList = null, Column[] columns = null)
        {
            // Fills a caller-supplied array in place instead of allocating one, stopping after
            // arraySize rows even if the query returns more; length reports how many slots were
            // written. pointlist must hold at least arraySize elements, otherwise the write past
            // its end throws and the catch returns false.
            logger.ConditionalTrace("> QueryXYZ");
            logger.ConditionalDebug(sql);
            // success starts true, so an empty sql string or an unknown hash returns true with
            // length 0; only an exception turns it false.
            bool success = true;
            length = 0;
            if (sql.Length > 0)
            {
                try
                {
                    var db = GetConnection(DbHash);
                    if (db != null)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, db))
                        {
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                // reader.Read() is evaluated before the size check, so once the
                                // array is full one more row is fetched and dropped before the
                                // loop ends.
                                while (reader.Read() && (length < arraySize))
                                {
                                    pointlist[length].X = reader.GetDouble(0);
                                    pointlist[length].Y = reader.GetDouble(1);
                                    pointlist[length].Z = reader.GetDouble(2);


                                    pointlist[length] = ApplyTransforms(pointlist[length], transformList, columns);
                                    length++;

                                }
                                reader.Close();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    success = false;
                    logger.Fatal(ex, "Exception in QueryXYZ");
                }
            }
            logger.ConditionalTrace("< QueryXYZ {0} {1}", success.ToString(), length);
            return success;
        }
        private static bool QueryXYZNew(int DbHash, string sql, [Out] out GarteniaPoint[] pointlist, [Out] out int length, IDataTransformList transformList = null, Column[] columns = null)
        {
            // Growing variant of QueryXYZ: reads every row with no size limit, transforms each
            // point and returns them as a new array. An empty sql string or an unknown hash
            // returns true with an empty array and length 0.
            logger.ConditionalTrace("> QueryXYZ");
            logger.ConditionalDebug(sql);

            List<GarteniaPoint> pointArray = new List<GarteniaPoint>();

            pointlist = new GarteniaPoint[] { };

            bool success = true;
            length = 0;
            if (sql.Length > 0)
            {
                try
                {
                    var db = GetConnection(DbHash);
                    if (db != null)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, db))
                        {
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    pointArray.Add(ApplyTransforms(new GarteniaPoint
                                    {
                                        X = reader.GetDouble(0),
                                        Y = reader.GetDouble(1),
                                        Z = reader.GetDouble(2)
                                    }, transformList, columns));

                                    // length counts rows as they are read, so after an exception
                                    // it can be above zero while pointlist is still the empty
                                    // array set above.
                                    length++;
                                }
                                reader.Close();
                            }
                        }
                    }
                    // Assigned only after the reader finishes, so a failure while reading keeps
                    // the empty array.
                    pointlist = pointArray.ToArray();
                }
                catch (Exception ex)
                {
                    success = false;
                    logger.Fatal(ex, "Exception in QueryXYZ");
                }
            }
            logger.ConditionalTrace("< QueryXYZ {0} {1}", success.ToString(), length);
            return success;
        }

        private static GarteniaPoint ApplyTransforms(GarteniaPoint point, IDataTransformList transformList, Column[] columns)
        {
            // Transforms apply only when a list with at least one entry and a column layout are
            // both given; otherwise the point is returned as it came.
            if (transformList != null && columns != null && transformList.Count() > 0)
            {
                // A new service is created on every call, which the query methods above make once
                // per point read.
                IDataTransformService transFormService = new AnalogTransformService();
                transFormService.CheckTransformListApplicable(transformList, columns);
                //apply transforms to newly acqured point
                double[] tempItemArray = new double[3] { point.X, point.Y, point.Z };
                // Transforms run in list order and each writes back into tempItemArray, so a later
                // transform that reads another field sees the output of an earlier one. Only
                // entries whose applied flag is set change a value.
                for (int fieldIndex = 0; fieldIndex < transformList.Count(); fieldIndex++)
                {
                    IDataTransform transForm = transformList.Item(fieldIndex);
                    if (transForm.applied)
                    {
                        // The target column's position in columns picks the slot, and positions 0,
                        // 1 and 2 map to X, Y and Z. For columns {A, B, C}, a transform targeting
                        // B writes slot 1, which becomes Y. A target not in columns gives -1 and a
                        // position above 2 is out of range; both make the array write throw.
                        int index = Array.IndexOf(columns, transForm.targetColumn);
                        tempItemArray[index] = transFormService.ApplyTransForm(transForm, tempItemArray, columns);
                    }
                }
                // The working array is copied back into the point field by field before it is
                // returned.
                point.X = tempItemArray[0];
                point.Y = tempItemArray[1];
                point.Z = tempItemArray[2];

                return point;
            }
            else
            {
                return point;
            }
        }

        /// <summary>
        /// GetConnection
        /// Get the database connection
        /// </summary>
        /// <param name="DbHash"></param>
        /// <returns></returns>
        private static SQLiteConnection GetConnection(int DbHash)
        {
            // Returns null both when the hash has no entry and when the entry itself is null, so
            // callers only need to test for null.
            return DbConnectionList.ContainsKey(DbHash) ? DbConnectionList[DbHash]?.DBConnection : null;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="DbHash"></param>
        /// <param name="measurement_id"></param>
        /// <returns></returns>
        private static DataMeaningType GetDataMeaning(int DbHash, int measurement_id)
        {
            // Returns the cached data layout of a measurement, defaulting to XYZ_Ea_Im_Em. A
            // measurement id not yet cached triggers a full InitDatabaseInfo for this hash before
            // the lookup. If the id is still missing afterwards, or the hash is unknown, the
            // lookup throws, the error is logged and the default is returned.
            logger.ConditionalTrace("> GetDataMeaning {0} {1}", DbHash, measurement_id);
            DataMeaningType dataMeaning = DataMeaningType.XYZ_Ea_Im_Em;
            try
            {
                // dbInfo is fetched before InitDatabaseInfo and read again after it;
                // InitDatabaseInfo adds records to the Measurement collection of this same entry,
                // so new records are visible through it.
                var dbInfo = DbConnectionList[DbHash];
                if (!dbInfo.Measurement.ContainsKey(measurement_id))
                {
                    InitDatabaseInfo(DbHash);
                }

                dataMeaning = dbInfo.Measurement[measurement_id].DataMeaning;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception getting data meaning");
            }
            logger.ConditionalTrace("< GetDataMeaning {0}", dataMeaning.ToString());

            return dataMeaning;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="method"></param>
        /// <param name="technique"></param>
        /// <param name="bistat"></param>
        /// <returns></returns>
        private static DataMeaningType TranslateDataMeaning(string method, string technique, bool bistat)
        {
            //Default
            DataMeaningType dataMeaning = (DataMeaningType)(bistat ? 1 : 0);

            //check techniques
            switch (technique)
            {
                // Maps a measurement's method and technique strings to its data layout. The
                // default is the DataMeaningType with value 1 for a bistat measurement and 0
                // otherwise. Known technique names replace it; the match is exact and
                // case-sensitive, so any other spelling keeps the default. The Impedance check
                // after the switch runs last and wins over every technique.
                case "Mixed Mode":
                case "CycliScan":
                    dataMeaning = DataMeaningType.XYZ_T_Im_Em;
                    break;
                case "Galvanostatic":
                    dataMeaning = DataMeaningType.XYZ_Ia_Em_Im;
                    break;
                case "Electrochemical Noise":
                case "Amperometric Detection":
                case "ChronoAmperometry":
                    // These three techniques choose between enum values 4 and 3 by bistat, the
                    // same way the default chooses between 1 and 0.
                    dataMeaning = (DataMeaningType)(bistat ? 4 : 3);
                    break;
                case "ChronoPotentiometry":
                    dataMeaning = DataMeaningType.XYZ_T_Em_Im;
                    break;
                case "Differential Pulse":
                    dataMeaning = DataMeaningType.XYZ_Ea_Im_I2m;
                    break;
                case "AC Detection":
                    dataMeaning = DataMeaningType.XYZ_T_Rs_Cs;
                    break;
                case "AC Voltammetry":
                    dataMeaning = DataMeaningType.XYZ_Ea_Iac;
                    break;
                case "AC Voltammetry Chrono":
                    dataMeaning = DataMeaningType.XYZ_T_Im_Em;
                    break;
                case "Potentiometric Stripping":
                    dataMeaning = DataMeaningType.XYZ_Ea_DtDe;
                    break;
                case "Normal Pulse Voltammetry":
                    dataMeaning = DataMeaningType.XYZ_Ea_Im_I2m;
                    break;
                case "Voltammetric Pulse Builder":
                    dataMeaning = DataMeaningType.XYZ_Ea_Im_I2m;
                    break;
                case "Eoc monitor":
                case "Galvanic Corrosion":
                case "Corrosion Rate Monitor":
                    dataMeaning = DataMeaningType.XYZ_T_Em;
                    break;
                case "Polarization Resistance":
                case "Tafel Plot":
                case "Potentiodynamic":
                case "Cyclic Polarization":
                    dataMeaning = DataMeaningType.XYZ_Ea_Im;
                    break;
            }

            //Techniques can have specific method formats.
            if (method.Equals("Impedance"))
            {
                // Method is compared exactly, so a Mixed Mode or Galvanostatic measurement whose
                // method is Impedance still ends as XYZ_Z1_Z2_F, while a lower-case value keeps
                // the technique's layout.
                dataMeaning = DataMeaningType.XYZ_Z1_Z2_F;
            }

            return dataMeaning;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="dbHash"></param>
        private static void InitDatabaseInfo(int dbHash)
        {
            // Builds or extends the per-measurement cache for one open database. A hash missing
            // from DbConnectionList throws from the lookup below, and this method has no catch of
            // its own, so its callers receive any exception. Records are added with TryAdd, so a
            // repeated call keeps existing MeasurementData objects and only adds new ids, while
            // the later passes overwrite Finished and the calculated positions and GetDataParts
            // ORs flags in again.
            logger.ConditionalTrace("> InitDatabaseInfo {0}", dbHash);

            var dbInfo = DbConnectionList[dbHash];
            if (dbInfo != null)
            {
                // Everything up to GetDataParts runs only when RunQuery gives a non-null result
                // for the check on a table named method.
                var result = RunQuery(dbInfo.DBConnection, "SELECT name FROM sqlite_master WHERE type='table' AND name='method'");
                if (result != null)
                {
                    // Pivots the key/value rows of the method table into one row per measurement:
                    // for each measurement_id, MAX over CASE picks the value stored under Method,
                    // Technique and BiStat, with '' where that key is absent. For example rows (1,
                    // Method, Corrosion) and (1, Technique, Tafel Plot) give the row 1, Corrosion,
                    // Tafel Plot, ''.
                    const string method = "SELECT m.measurement_id,\r\n                                    MAX(CASE WHEN m.k = 'Method' THEN m.v ELSE '' END) AS 'Method',\r\n\t                                MAX(CASE WHEN m.k = 'Technique' THEN m.v ELSE '' END) AS 'Technique',\r\n                                    MAX(CASE WHEN m.k = 'BiStat' THEN m.v ELSE '' END) AS 'BiStat'\r\n                                FROM method m\r\n                                GROUP BY m.measurement_id";
                    using (SQLiteCommand cmd = new SQLiteCommand(method, dbInfo.DBConnection))
                    {
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                int measurement_id = reader.GetInt32(0);
                                string mthd = reader.GetString(1);
                                string technique = reader.GetString(2);
                                string strBiStat = reader.GetString(3);
                                // Only the exact lowercase text true marks a bistat measurement;
                                // True, 1 or an empty value all count as false.
                                var bistat = strBiStat == "true";
                                var meaning = TranslateDataMeaning(mthd, technique, bistat);

                                // A new record starts unfinished, with no calculated point,
                                // harmonic point or user cycle (-1), no extra data parts and no
                                // analog inputs; the steps below fill these in.
                                var measurementData = new MeasurementData
                                {
                                    DataMeaning = meaning,
                                    Method = mthd,
                                    Technique = technique,
                                    Finished = false,
                                    LastCalculatedPointID = -1,
                                    LastCalculatedHarmonicPointID = -1,
                                    LastCalculatedUserCycle = -1,
                                    DataParts = ExtraDataParts.None,
                                    NumberOfAnalogInputs = 0,
                                };
                                // TryAdd leaves an existing record untouched, so a repeated call
                                // keeps the first record stored for that id.
                                dbInfo.Measurement.TryAdd(measurement_id, measurementData);
                            }
                        }
                    }
                    result = RunQuery(dbInfo.DBConnection, "SELECT name FROM sqlite_master WHERE type='table' AND name='measurement'");
                    if (result != null)
                    {
                        // Completion comes from end_time: NULL means the measurement has not
                        // ended.
                        const string query = "SELECT measurement_id, end_time FROM measurement";
                        using (SQLiteCommand cmd = new SQLiteCommand(query, dbInfo.DBConnection))
                        {
                            using (SQLiteDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    int measurement_id = reader.GetInt32(0);
                                    bool bFinished = !reader.IsDBNull(1);
                                    // Every measurement_id in this table must already be cached
                                    // from the method pass, otherwise the indexer throws out of
                                    // InitDatabaseInfo.
                                    dbInfo.Measurement[measurement_id].Finished = bFinished;
                                }
                            }
                        }
                    }

                    // CycliScan tasks are read only for measurement id 1, and only when at least
                    // one measurement was cached.
                    if ((dbInfo.Measurement.Count > 0) && IsCycliscanMethod(dbHash, 1))
                    {
                        GetCycliScanData(dbHash, 1);
                    }
                    // Mixed Mode stages are checked for ids 1 up to the number of cached
                    // measurements, so every measurement is covered only when ids run from 1
                    // without gaps; with ids 1, 2 and 5 the loop checks 1, 2 and 3.
                    for (int measurementIndex = 1; measurementIndex <= dbInfo.Measurement.Count; measurementIndex++)
                    {
                        if (IsMixedModeMethod(dbHash, measurementIndex))
                        {
                            GetMixedModeData(dbHash, measurementIndex);
                        }
                    }

                    // The calculated-results file is found by swapping the extension in the same
                    // path, so run.idf becomes run.calc; Replace changes every .idf occurrence in
                    // the path, not only the last one.
                    var calcFilename = dbInfo.DBConnection.FileName.Replace(".idf", ".calc");
                    if (File.Exists(calcFilename))
                    {
                        // The connection from GetCalcDBConnection is closed after the three reads
                        // below.
                        var calculatedDb = GetCalcDBConnection(dbHash);
                        if (ExistsTable("calculated", calculatedDb))
                        {
                            // One maximum point_id over the whole calculated table is copied to
                            // every measurement: with measurements 1 and 2 and a highest point
                            // 480, both get LastCalculatedPointID 480.
                            const string calculatedQuery = "SELECT MAX(point_id) FROM calculated";
                            using (SQLiteCommand cmd = new SQLiteCommand(calculatedQuery, calculatedDb))
                            {
                                var result2 = cmd.ExecuteScalar();
                                if ((result2 != null) && (result2 != DBNull.Value))
                                {
                                    int LastCalculatedPointID = Convert.ToInt32(result2);
                                    foreach (KeyValuePair<int, MeasurementData> info in dbInfo.Measurement)
                                    {
                                        info.Value.LastCalculatedPointID = LastCalculatedPointID;
                                    }

                                }
                            }
                        };
                        if (ExistsTable("harmonics", calculatedDb))
                        {
                            // Harmonics follow the same rule: one MAX(point_id) shared by all
                            // measurements.
                            const string calculatedQueryHarmonics = "SELECT MAX(point_id) FROM harmonics";
                            using (SQLiteCommand cmd = new SQLiteCommand(calculatedQueryHarmonics, calculatedDb))
                            {
                                var result3 = cmd.ExecuteScalar();
                                if ((result3 != null) && (result3 != DBNull.Value))
                                {
                                    int LastCalculatedHarmonicPointID = Convert.ToInt32(result3);
                                    foreach (KeyValuePair<int, MeasurementData> info in dbInfo.Measurement)
                                    {
                                        info.Value.LastCalculatedHarmonicPointID = LastCalculatedHarmonicPointID;
                                    }
                                }
                            }

                        }

                        if (ExistsTable("cycledata", calculatedDb))
                        {
                            // User cycles, unlike points, are grouped per measurement; rows for
                            // ids not in the cache are skipped, and measurements without rows keep
                            // -1.
                            const string calculatedQueryCycle = "SELECT measurement_id, MAX(usercycle) FROM cycledata GROUP BY measurement_id";
                            using (SQLiteCommand cmd = new SQLiteCommand(calculatedQueryCycle, calculatedDb))
                            {
                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        int measurement_id = reader.GetInt32(0);
                                        int maxUserCycle = reader.GetInt32(1);
                                        if (dbInfo.Measurement.ContainsKey(measurement_id))
                                            dbInfo.Measurement[measurement_id].LastCalculatedUserCycle = maxUserCycle;
                                    }
                                }
                            }
                        }
                        calculatedDb.Close();
                    }
                }
                // Runs even when the method table check failed, over whatever records the cache
                // already holds.
                GetDataParts(dbHash);
            }
            else
            {
                logger.ConditionalTrace("< AAAAAAAAAAAAAAAAA {0}", dbHash);
            }

            logger.ConditionalTrace("< InitDatabaseInfo {0}", dbHash);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="dbHash"></param>
        private static void GetDataParts(int dbHash)
        {
            // Sets, for every cached measurement, the flags of extra data it carries plus its
            // analog input count and multichannel state. Flags are ORed onto DataParts, so
            // repeated runs never clear a flag set earlier. Each probe handles its own errors, so
            // a missing table only leaves its flag unset.
            foreach (KeyValuePair<int, MeasurementData> info in DbConnectionList[dbHash].Measurement)
            {
                // Pretreatment and OCP rows are checked per measurement_id.
                if (TableHasData(DbConnectionList[dbHash].DBConnection, info.Key, "pretreatment"))
                {
                    info.Value.DataParts |= ExtraDataParts.Pretreatment;
                }
                if (TableHasData(DbConnectionList[dbHash].DBConnection, info.Key, "ocp"))
                {
                    info.Value.DataParts |= ExtraDataParts.OCP;
                }
                // This check has no measurement filter, so OSC is set on every measurement as soon
                // as pointdata has any row at all.
                if (TableHasData(DbConnectionList[dbHash].DBConnection, "pointdata"))
                {
                    info.Value.DataParts |= ExtraDataParts.OSC;
                }
                // Corrosion Rate Monitor is flagged from the technique name alone, with no table
                // check.
                if (info.Value.Technique == "Corrosion Rate Monitor")
                {
                    info.Value.DataParts |= ExtraDataParts.CorrosionRateMonitor;
                }
                // MAX(cycle) above 1 means more than one cycle: cycles 1, 2 and 3 give 3, so
                // MulitCycle is set, while a single cycle 1, no rows (NULL) or a failed query
                // leaves it unset.
                string mcMax = $"SELECT MAX(cycle) FROM measurementpart WHERE measurement_id={info.Key}";
                uint queryResult = 0;
                if (ExecuteScalar(dbHash, mcMax, ref queryResult))
                {
                    if (queryResult > 1)
                    {
                        info.Value.DataParts |= ExtraDataParts.MulitCycle;
                    }
                }
                // The user cycle count is tested the same way, and either count above 1 sets the
                // flag. queryResult can be reused because ExecuteScalar resets it to 0 first.
                mcMax = $"SELECT MAX(usercycle) FROM measurementpart WHERE measurement_id={info.Key}";
                if (ExecuteScalar(dbHash, mcMax, ref queryResult))
                {
                    if (queryResult > 1)
                    {
                        info.Value.DataParts |= ExtraDataParts.MulitCycle;
                    }
                }
                // BiPot uses the same test as the bistat data meaning: only the exact text true
                // sets it.
                var strBipot = GetMethodParam(DbConnectionList[dbHash].DBConnection, info.Key, "BiStat");
                if (strBipot == "true")
                {
                    info.Value.DataParts |= ExtraDataParts.BiPot;
                }
                // The analog input count stays 0 for an empty value, the text 0 or text that does
                // not parse as an int; the text 3 gives 3.
                var strAnalogCount = GetMethodParam(DbConnectionList[dbHash].DBConnection, info.Key, "Data Options.AnalogInputData");
                if (strAnalogCount.Length > 0 && strAnalogCount != "0")
                {
                    if (int.TryParse(strAnalogCount, out int result))
                    {
                        info.Value.NumberOfAnalogInputs = result;
                    }
                }
                try
                {
                    // HasMultipleChannels errors are caught per measurement so the loop continues;
                    // MultiChannel is then false.
                    info.Value.MultiChannel = HasMultipleChannels(dbHash, info.Value, info.Key);
                }
                catch (Exception ex)
                {
                    info.Value.MultiChannel = false;
                    logger.Error(ex, "No channels founc");
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table"></param>
        /// <param name="column"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        private static bool ExistsTableColumn(string table, string column, SQLiteConnection connection)
        {
            bool found = false;
            try
            {
                const string q = @"pragma table_info(";
                string sql = q + table + ")";
                int int0;
                string temp = string.Empty;
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int0 = reader.GetInt32(0);
                            temp = reader.GetString(1);
                            if (temp == column)
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in ExistsTableColumn");
            }
            return found;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table"></param>
        /// <param name="column"></param>
        /// <param name="DbHash"></param>
        /// <returns></returns>
        private static bool ExistsTableColumn(string table, string column, int DbHash)
        {
            // Resolves the connection by hash; an unknown hash passes a null connection to the
            // inner check.
            return ExistsTableColumn(table, column, GetConnection(DbHash));
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="table"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        private static bool ExistsTable(string table, SQLiteConnection connection)
        {
            // Looks up the table in sqlite_master, comparing upper-cased names so Calculated and
            // CALCULATED both match a table named calculated. The name is bound as @table. Returns
            // true when any row matches; errors are logged and give false.
            bool found = false;
            try
            {
                const string sql = @"SELECT name FROM sqlite_master WHERE type = 'table' AND upper(name) = upper(@table)";

                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    cmd.Parameters.AddWithValue("@table", table);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        found = reader.HasRows;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in ExistsTable");
            }
            return found;
        }

        public static bool ExistTable(string table, int DbHash)
        {
            // Public form of the table check for a database registered under a hash.
            return ExistTableInternal(table, GetConnection(DbHash));
        }


        public static bool ExistTableConnection(string table, SQLiteConnection connection)
        {
            // Public form of the table check for a connection the caller passes directly.
            return ExistTableInternal(table, connection);
        }


        public static string GetTechnique(int dbHash)
        {
            // Reads the Technique value from the method table with no measurement_id filter and
            // returns the RunQuery result as text.
            return RunQuery(GetConnection(dbHash), "SELECT v FROM method WHERE k='Technique'").ToString();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="table"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        static private bool ExistTableInternal(string table, SQLiteConnection connection)
        {
            // Same case-insensitive sqlite_master lookup as ExistsTable; it backs the two public
            // checks above.
            bool found = false;
            try
            {
                const string sql = @"SELECT name FROM sqlite_master WHERE type = 'table' AND upper(name) = upper(@table)";

                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    cmd.Parameters.AddWithValue("@table", table);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        found = reader.HasRows;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in ExistsTable");
            }
            return found;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="table"></param>
        /// <param name="DbHash"></param>
        /// <returns></returns>
        private static bool ExistsTable(string table, int DbHash)
        {
            // Same lookup as the connection overload, with the connection resolved from the hash
            // first.
            var connection = GetConnection(DbHash);
            bool found = false;
            try
            {
                const string sql = @"SELECT name FROM sqlite_master WHERE type = 'table' AND upper(name) = upper(@table)";

                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    cmd.Parameters.AddWithValue("@table", table);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        found = reader.HasRows;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in ExistsTable");
            }
            return found;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dBHash"></param>
        /// <param name="measurementId"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="xyz"></param>
        private static void GetDefaultColumns(int dBHash, int measurementId, ref Column x, ref Column y, ref Column z, ref string xyz)
        {
            // Fills x, y, z and the xyz string from TechniqueTable using the measurement's cached
            // technique. An unknown technique sets the three columns to Column.Zero but leaves xyz
            // as the caller passed it. An unknown hash or measurement id throws from the lookups,
            // and then all four ref values keep what the caller passed in.
            logger.ConditionalTrace("> GetDefaultColumns");
            try
            {
                var dbInfo = DbConnectionList[dBHash];
                var technique = dbInfo.Measurement[measurementId].Technique;

                if (TechniqueTable.ContainsKey(technique))
                {
                    var info = TechniqueTable[technique];
                    x = info.X;
                    y = info.Y;
                    z = info.Z;
                    xyz = info.XYZ;
                }
                else
                {
                    logger.Error("technique {0} does not have default columns", technique);
                    x = Column.Zero;
                    y = Column.Zero;
                    z = Column.Zero;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception GetDefaultColumns");
            }
            logger.ConditionalTrace("< GetDefaultColumns {0} {1} {2}", x, y, z);
        }

        private static void CheckIfFinshed(int dbHash, int measurementId)
        {
            // Refreshes one measurement's Finished flag from its end_time. When the id is not
            // cached it runs InitDatabaseInfo instead, which reads completion for every
            // measurement as it builds the cache.
            logger.ConditionalTrace("> CheckIfFinshed {0} {1}", dbHash, measurementId);

            try
            {
                var dbInfo = DbConnectionList[dbHash];
                if (dbInfo != null)
                {
                    if (dbInfo.Measurement.ContainsKey(measurementId))
                    {
                        const string methodQuery = "SELECT end_time FROM measurement WHERE measurement_id={0}";
                        string sql = string.Format(methodQuery, measurementId);
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, dbInfo.DBConnection))
                        {
                            var result = cmd.ExecuteScalar();
                            // A NULL end_time gives DBNull and so unfinished; any other value,
                            // including the null ExecuteScalar returns when no measurement row
                            // matches, counts as finished.
                            dbInfo.Measurement[measurementId].Finished = result != DBNull.Value;
                        }
                    }
                    else
                    {
                        InitDatabaseInfo(dbHash);
                    }

                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in CheckIfFinished");
            }

            logger.ConditionalTrace("< CheckIfFinshed {0}", dbHash);
        }

        private static void GetCycliScanData(int dbHash, int measurementId)
        {
            // Loads the CycliScan task list of one measurement into the database-wide
            // CycliScanTasks, keyed from 1. The task count comes from the Tasks entry of the
            // method table; when it is absent or not a non-negative integer, ExecuteScalar leaves
            // it 0 and no task is read.
            logger.ConditionalTrace("> GetCycliScanData");
            try
            {
                var dbInfo = DbConnectionList[dbHash];
                if (dbInfo != null)
                {
                    uint tasks = 0;
                    string sql = $"SELECT v FROM method WHERE k='Tasks' AND measurement_id={measurementId}";
                    ExecuteScalar(dbHash, sql, ref tasks);
                    // For task 2 the keys read are Tasks.Label[2], Tasks.Mode[2] and
                    // Tasks.Tech[2]; a key that is not there gives an empty string.
                    for (int index = 1; index <= tasks; index++)
                    {
                        var data = new CycliScanData
                        {
                            Action = GetMethodParam(dbInfo.DBConnection, measurementId, index, "Tasks.Label"),
                            Mode = GetMethodParam(dbInfo.DBConnection, measurementId, index, "Tasks.Mode"),
                            Tech = GetMethodParam(dbInfo.DBConnection, measurementId, index, "Tasks.Tech")
                        };
                        // TryAdd keeps a task already stored under the same index, so a second
                        // load does not replace it.
                        dbInfo.CycliScanTasks.TryAdd(index, data);
                    }

                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "GetCycliScanData exception");
            }
            logger.ConditionalTrace("< GetCycliScanData");
        }

        private static void GetMixedModeData(int dbHash, int measurementId)
        {
            // Loads the Mixed Mode stage settings of one measurement into its own MixedModeStages,
            // keyed from 1, taking the count from the Stages entry in the same way as the
            // CycliScan task count.
            logger.ConditionalTrace("> GetMixedModeData");
            try
            {
                var dbInfo = DbConnectionList[dbHash];
                if (dbInfo != null)
                {
                    uint stages = 0;
                    string sql = $"SELECT v FROM method WHERE k='Stages' AND measurement_id={measurementId}";
                    ExecuteScalar(dbHash, sql, ref stages);

                    for (int index = 1; index <= stages; index++)
                    {
                        // A measurement id not in the cache throws here and ends the load through
                        // the catch.
                        var data = dbInfo.Measurement[measurementId];
                        {
                            {
                                // For stage 3 the keys are Stages.Properties[3].EISscanE and
                                // Stages.Properties[3].EISscanI; each flag is true only for the
                                // exact text true. TryAdd keeps a stage already stored under that
                                // index.
                                data.MixedModeStages.TryAdd(index, new MixedModeStage
                                {
                                    EISScanE = GetMethodParam(dbInfo.DBConnection, measurementId, index, "Stages.Properties", "EISscanE") == "true",
                                    EISScanI = GetMethodParam(dbInfo.DBConnection, measurementId, index, "Stages.Properties", "EISscanI") == "true",
                                }
        );
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "GetMixedModeData exception");
            }
            logger.ConditionalTrace("< GetMixedModeData");
        }

        private static string GetMethodParam(SQLiteConnection connection, int measurementId, int task, string param)
        {
            // Builds an indexed key: param Tasks.Label with task 2 gives Tasks.Label[2].
            return GetMethodParam(connection, measurementId, $"{param}[{task}]");
        }
        private static string GetMethodParam(SQLiteConnection connection, int measurementId, int task, string param, string subparam)
        {
            // Adds a sub-key after the index: Stages.Properties, 1 and EISscanE give
            // Stages.Properties[1].EISscanE.
            return GetMethodParam(connection, measurementId, $"{param}[{task}].{subparam}");
        }

        internal static string GetMethodParam(SQLiteConnection connection, int measurementId, string param)
        {
            // Looks up one value of the method key/value table for a measurement. The key is bound
            // as @param while the integer measurement id is written into the SQL text. Returns an
            // empty string when the key is absent, its value is NULL or the query fails, so
            // callers cannot tell these cases apart.
            string res = "";
            try
            {
                string sql = $"SELECT v FROM method WHERE k=@param AND measurement_id={measurementId}";
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    cmd.Parameters.AddWithValue("@param", param);
                    var result = cmd.ExecuteScalar();
                    if ((result != null) && (result != DBNull.Value))
                    {
                        res = Convert.ToString(result);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "GetMethodParam exception");
            }
            return res;
        }

        /// <summary>
        /// Tests whether a table has any row for the measurement: SELECT 1 yields 1 from the first
        /// matching row, and no row otherwise, which ExecuteScalar reports as null. The table name
        /// is written into the SQL as given, so a table that does not exist throws, is logged, and
        /// gives false.
        /// </summary>
        private static bool TableHasData(SQLiteConnection connection, int measurementId, string table)
        {
            bool found = false;
            try
            {
                string sql = $"SELECT 1 FROM {table} WHERE measurement_id={measurementId}";
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    var result = cmd.ExecuteScalar();
                    if ((result != null) && (result != DBNull.Value))
                    {
                        if (Convert.ToInt64(result) > 0)
                        {
                            found = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "TableHasData exception");
            }
            return found;
        }
        /// <summary>
        /// Same test without a measurement filter: true when the table has at least one row.
        /// </summary>
        private static bool TableHasData(SQLiteConnection connection, string table)
        {
            bool found = false;
            try
            {
                string sql = $"SELECT 1 FROM " + table;
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    var result = cmd.ExecuteScalar();
                    if ((result != null) && (result != DBNull.Value))
                    {
                        if (Convert.ToInt64(result) > 0)
                        {
                            found = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "TableHasData exception");
            }
            return found;
        }
    }
}
