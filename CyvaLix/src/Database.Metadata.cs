/*
 * Reads measurement records from the SQLite files the library keeps open, each picked by an
 * integer hash that GetConnection resolves to a connection. It covers method settings (counts,
 * per-task values, a fixed list of key parameters per method and technique), the last cycle, level
 * and usercycle of a run, per-point impedance and status details, and raw pointdata rows for
 * display and export. Lookups that fill a single record write into slot 0 of an array the caller
 * passes in, so changes reach callers across interop. Display text comes from shared helpers:
 * GetCurrentRangeText for the range, GetStatusString for overload flags and ArgDegrees for phase.
 * Most methods catch every exception, log it and report failure through a bool or an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyvaLix
{
    public static partial class Database
    {
        /// <summary>
        /// Counts the rows in the method table for one measurement. Returns false only if the query
        /// throws; count then stays at the 0 set below.
        /// </summary>
        public static bool GetMethodParameterCount(int dBHash, int measurementId, out int count)
        {
            logger.ConditionalTrace("> GetMethodParameters");
            // An out parameter must be assigned on every path, including the exception path.
            count = 0;
            bool returnValue = true;
            try
            {
                var connection = GetConnection(dBHash);

                // count(*) always yields one row, so ExecuteScalar does not return null here; a
                // measurement with no settings gives 0.
                var sql = string.Format("SELECT count(*) FROM method WHERE measurement_id = {0}", measurementId);
                using (var cmd = new System.Data.SQLite.SQLiteCommand(sql, connection))
                {
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetMethodParameters");
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Builds one tab-separated text line for a task: the task number, then the stored value of
        /// each named parameter for that task, ending in a newline. For task 2 and parameters {"E
        /// start", "E end"} it looks up keys 'E start[2]' and 'E end[2]' and might return
        /// "2\t0.1\t0.5" plus a newline.
        /// </summary>
        public static string GetInfoMethodParametersForTask(int dBHash, int measurementId, int task, string[] parameters)
        {
            logger.ConditionalTrace("> GetInfoMethodParametersForTask");

            // The line starts with the task number even if every lookup below fails.
            string retText = string.Format("{0}", task);
            try
            {
                var connection = GetConnection(dBHash);

                List<string> query = new List<string>();
                // Each key is written as name[task]. Single quotes are doubled so a name can sit
                // inside the SQL string literal, and a null name becomes an empty one.
                query.AddRange(parameters.Select(x => string.Format("SELECT v FROM method WHERE measurement_id={0} AND k='{1}[{2}]'", measurementId, (x ?? string.Empty).Replace("'", "''"), task)));
                // The callback gets one result per query. Null or DBNull results add nothing, not
                // even a tab, so a missing value shifts later values one column left.
                Database.RunQuerySet(connection, query, x =>
                {
                    if (x != null && x != DBNull.Value)
                    {
                        retText += "\t" + Convert.ToString(x);
                    }
                });
                // The newline is added only when all queries finish; after an exception the caller
                // gets the text built so far with no line end.
                retText += Environment.NewLine;
            }
            catch (Exception e)
            {
                logger.ConditionalTrace(e, "Exception in GetInfoMethodParametersForTask");
            }

            logger.ConditionalTrace("< GetInfoMethodParametersForTask");
            return retText;
        }

        /// <summary>
        /// Fills parameters with the key settings of one measurement, as name and formatted value
        /// pairs in the order GetKeyMethodParameterNames lists them. The array must have at least
        /// as many slots as there are names; a short array makes the index throw, which is caught
        /// and returns false. Returns false when no connection is found.
        /// </summary>
        public static bool GetKeyMethodParameters(int dBHash, int measurementId, [In] [MarshalAs(UnmanagedType.LPArray)] [Out] MethodParameter[] parameters, uint decimalPlaces)
        {
            logger.ConditionalTrace("> GetKeyMethodParameters");

            bool returnValue = false;
            try
            {
                var connection = GetConnection(dBHash);

                if (connection != null)
                {
                    // The method and technique ids come from the cached per-measurement data, so
                    // the cache entry is built on first use before it is read.
                    if (!DbConnectionList[dBHash].Measurement.ContainsKey(measurementId))
                    {
                        InitDatabaseInfo(dBHash, measurementId);
                    }

                    // Indexing the dictionary here throws if InitDatabaseInfo did not add the
                    // entry; the catch below then returns false.
                    MeasurementData measurement = DbConnectionList[dBHash].Measurement[measurementId];

                    // Fields to fetch from database
                    List<MethodParameterUnit> keyItems = GetKeyMethodParameterNames(measurement.MethodId, measurement.TechniqueId);

                    for (int i = 0; i < keyItems.Count; i++)
                    {
                        // The "[N]" placeholder stands for the last frequency index. It is filled
                        // from the value already written to slot 1, which for method 4 is the
                        // "Frequencies" or "I_Frequencies" count, so slot 1 must be filled earlier
                        // in this loop. If that value is "25", the key becomes
                        // "Frequencies.freq[25]".
                        if (keyItems[i].Name == "Frequencies.freq[N]")
                        {
                            keyItems[i].Name = "Frequencies.freq[" + parameters[1].Value + "]";
                        }
                        else if (keyItems[i].Name == "I_Frequencies.freq[N]")
                        {
                            keyItems[i].Name = "I_Frequencies.freq[" + parameters[1].Value + "]";
                        }
                        // The name is changed in place on a list built fresh for each call, so a
                        // resolved placeholder does not carry over to later calls.
                        string value = GetMethodParam(connection, measurementId, keyItems[i].Name);
                        // Key holds the resolved name, so callers see the actual frequency index
                        // and not "[N]".
                        parameters[i] = new MethodParameter
                        {
                            Key = keyItems[i].Name,
                            Value = keyItems[i].FormatValue(value, decimalPlaces)
                        };
                    }
                    returnValue = true;
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetKeyMethodParameters");
            }
            logger.ConditionalTrace("< GetKeyMethodParameters {0}", returnValue.ToString());
            return returnValue;
        }

        /// <summary>
        /// Reads cycle, level and usercycle from the measurementpart row with the largest
        /// measurementpart_id for the measurement. With no such row it sets all three to 0 and
        /// still returns true. On an exception it returns false and leaves the ref values as they
        /// were.
        /// </summary>
        public static bool GetMaxMethodSet(int dbHash, int measurementID, ref int cycle, ref int level, ref int usercycle)
        {
            logger.ConditionalTrace("> GetMaxMethodSet");

            bool returnValue = false;

            try
            {
                // The subquery picks the highest part id of the same measurement, so at most one
                // row comes back.
                var sql = string.Format(
                    "SELECT cycle, level, usercycle FROM measurementpart WHERE measurement_id ={0} AND measurementpart_id=(SELECT max(measurementpart_id) FROM measurementpart WHERE measurement_id={1})",
                    measurementID, measurementID);

                // Locals collect the values because ref parameters cannot be captured by the
                // lambda passed to RunQueryReader.
                int queryCycle = 0;
                int queryLevel = 0;
                int queryUserCycle = 0;
                RunQueryReader(GetConnection(dbHash), sql, reader =>
                {
                    if (reader.Read())
                    {
                        queryCycle = reader.GetInt32(0);
                        queryLevel = reader.GetInt32(1);
                        queryUserCycle = reader.GetInt32(2);
                    }
                });

                // The ref values are assigned only after the query succeeds, so a failure never
                // leaves them half updated.
                cycle = queryCycle;
                level = queryLevel;
                usercycle = queryUserCycle;
                returnValue = true;
            }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetMaxMethodSet");
                return false;
            }

            logger.ConditionalTrace($"< GetMaxMethodSet cycle={cycle}, level={level}, charge cycle={usercycle}");

            return returnValue;
        }

        /// <summary>
        /// Returns the display list of key settings for a method and technique id pair, with
        /// matching units. "Title" always comes first, so index 0 is always the title. The
        /// positions matter: GetKeyMethodParameters fills the caller's array slot by slot in this
        /// order and reads slot 1 for method 4.
        /// </summary>
        private static List<MethodParameterUnit> GetKeyMethodParameterNames(int methodId, int techniqueId)
        {
            logger.ConditionalTrace("> GetKeyMethodParameterNames {0}, {1}", methodId, techniqueId);

            List<MethodParameterUnit> keyItems = new List<MethodParameterUnit>
            {
                new MethodParameterUnit("Title", "", false)
            };

            // An unknown method id, or an unknown technique inside a known method, adds nothing
            // more. The list then holds only "Title", plus "Interval time" for method 2.
            switch (methodId)
            {
                case 0:
                    if (techniqueId == 3)
                    {
                        keyItems.Add(new MethodParameterUnit("Iscanrate", "A/s", true));
                        keyItems.Add(new MethodParameterUnit("I start", "A", true));
                        keyItems.Add(new MethodParameterUnit("I end", "A", true));
                        keyItems.Add(new MethodParameterUnit("I step", "A", true));
                    }
                    else
                    {
                        keyItems.Add(new MethodParameterUnit("Scanrate", "V/s", true));
                        keyItems.Add(new MethodParameterUnit("E start", "V", true));
                        keyItems.Add(new MethodParameterUnit("E end", "V", true));
                        keyItems.Add(new MethodParameterUnit("E step", "V", true));
                    }
                    break;
                case 1:
                    if (techniqueId == 3)
                    {
                        keyItems.Add(new MethodParameterUnit("Iscanrate", "A/s", true));
                        keyItems.Add(new MethodParameterUnit("Ivertex 1", "A", true));
                        keyItems.Add(new MethodParameterUnit("Ivertex 2", "A", true));
                        keyItems.Add(new MethodParameterUnit("I step", "A", true));
                    }
                    else
                    {
                        keyItems.Add(new MethodParameterUnit("Scanrate", "V/s", true));
                        keyItems.Add(new MethodParameterUnit("Vertex 1", "V", true));
                        keyItems.Add(new MethodParameterUnit("Vertex 2", "V", true));
                        keyItems.Add(new MethodParameterUnit("E step", "V", true));
                    }
                    break;
                case 2:
                    keyItems.Add(new MethodParameterUnit("Interval time", "s", false));
                    // Method 2 always starts with "Interval time" and then adds the entries for
                    // its technique; technique 3 adds no "Cycles".
                    switch (techniqueId)
                    {
                        case 0:
                            keyItems.Add(new MethodParameterUnit("Levels", "", false));
                            keyItems.Add(new MethodParameterUnit("Cycles", "", false));
                            break;
                        case 1:
                            keyItems.Add(new MethodParameterUnit("I_levels", "", false));
                            keyItems.Add(new MethodParameterUnit("Cycles", "", false));
                            break;
                        case 2:
                            keyItems.Add(new MethodParameterUnit("Stages", "", false));
                            keyItems.Add(new MethodParameterUnit("Cycles", "", false));
                            break;
                        case 3:
                            keyItems.Add(new MethodParameterUnit("Equilibration time", "s", false));
                            break;
                        case 4:
                            keyItems.Add(new MethodParameterUnit("Tasks", "", false));
                            keyItems.Add(new MethodParameterUnit("Cycles", "", false));
                            break;
                    }
                    break;
                case 3:
                    switch (techniqueId)
                    {
                        case 0:
                            keyItems.Add(new MethodParameterUnit("Interval time", "s", false));
                            keyItems.Add(new MethodParameterUnit("E start", "V", true));
                            keyItems.Add(new MethodParameterUnit("Nsamples", "", false));
                            break;
                        case 1:
                            keyItems.Add(new MethodParameterUnit("Scanrate", "V/s", true));
                            keyItems.Add(new MethodParameterUnit("E start", "V", true));
                            keyItems.Add(new MethodParameterUnit("E end", "V", true));
                            keyItems.Add(new MethodParameterUnit("E step", "V", true));
                            break;
                        case 2:
                            keyItems.Add(new MethodParameterUnit("Frequency", "Hz", true));
                            keyItems.Add(new MethodParameterUnit("E start", "V", true));
                            keyItems.Add(new MethodParameterUnit("E end", "V", true));
                            keyItems.Add(new MethodParameterUnit("E step", "V", true));
                            break;
                        case 3:
                            keyItems.Add(new MethodParameterUnit("Scanrate", "V/s", true));
                            keyItems.Add(new MethodParameterUnit("E start", "V", true));
                            keyItems.Add(new MethodParameterUnit("E end", "V", true));
                            keyItems.Add(new MethodParameterUnit("E step", "V", true));
                            keyItems.Add(new MethodParameterUnit("Frequency", "Hz", true));
                            break;
                        case 4:
                            keyItems.Add(new MethodParameterUnit("Deposition", "s", false));
                            keyItems.Add(new MethodParameterUnit("E start", "V", true));
                            keyItems.Add(new MethodParameterUnit("E end", "V", true));
                            break;
                        case 5:
                            keyItems.Add(new MethodParameterUnit("Frequency", "Hz", true));
                            keyItems.Add(new MethodParameterUnit("E start", "V", true));
                            keyItems.Add(new MethodParameterUnit("Interval time", "s", false));
                            keyItems.Add(new MethodParameterUnit("Run time", "s", false));
                            break;
                        case 6:
                            keyItems.Add(new MethodParameterUnit("Scanrate", "V/s", true));
                            keyItems.Add(new MethodParameterUnit("E start", "V", true));
                            keyItems.Add(new MethodParameterUnit("E end", "V", true));
                            keyItems.Add(new MethodParameterUnit("E step", "V", true));
                            keyItems.Add(new MethodParameterUnit("Pulse time", "s", false));
                            break;
                        case 7:
                            keyItems.Add(new MethodParameterUnit("Levels", "V/s", true));
                            keyItems.Add(new MethodParameterUnit("E start", "V", true));
                            keyItems.Add(new MethodParameterUnit("E end", "V", true));
                            keyItems.Add(new MethodParameterUnit("E step", "V", true));
                            break;
                    }
                    break;
                // For method 4, slot 1 holds the frequency count ("Frequencies" or
                // "I_Frequencies"). The "[N]" entries in slot 4 depend on that position.
                case 4:
                    if (techniqueId == 0 || techniqueId == 2)
                    {
                        keyItems.Add(new MethodParameterUnit("Frequencies", "", false));
                        keyItems.Add(new MethodParameterUnit("E start", "V", true));
                        keyItems.Add(new MethodParameterUnit("Frequencies.freq[1]", "Hz", true));
                        keyItems.Add(new MethodParameterUnit("Frequencies.freq[N]", "Hz", true));
                        keyItems.Add(new MethodParameterUnit("Frequencies.amp[1]", "V", true));
                    }
                    else
                    {
                        keyItems.Add(new MethodParameterUnit("I_Frequencies", "", false));
                        keyItems.Add(new MethodParameterUnit("I start", "A", true));
                        keyItems.Add(new MethodParameterUnit("I_Frequencies.freq[1]", "Hz", true));
                        keyItems.Add(new MethodParameterUnit("I_Frequencies.freq[N]", "Hz", true));
                        keyItems.Add(new MethodParameterUnit("I_Frequencies.amp[1]", "A", true));
                    }
                    break;
                case 5:
                    // Method 5 has no entries for technique ids above 6, so for those only "Title"
                    // is returned.
                    if (techniqueId == 0 || techniqueId == 4)
                    {
                        keyItems.Add(new MethodParameterUnit("Interval", "s", false));
                        keyItems.Add(new MethodParameterUnit("Run time", "s", false));
                    }
                    else if (techniqueId == 1 || techniqueId == 2 || techniqueId == 3)
                    {
                        keyItems.Add(new MethodParameterUnit("Scanrate", "V/s", true));
                        keyItems.Add(new MethodParameterUnit("E start", "V", true));
                        keyItems.Add(new MethodParameterUnit("E end", "V", true));
                        keyItems.Add(new MethodParameterUnit("E step", "V", true));
                    }
                    else if (techniqueId == 5)
                    {
                        keyItems.Add(new MethodParameterUnit("Scanrate", "V/s", true));
                        keyItems.Add(new MethodParameterUnit("Vertex 1", "V", true));
                        keyItems.Add(new MethodParameterUnit("Ivertex", "A", true));
                        keyItems.Add(new MethodParameterUnit("E step", "V", true));
                    }
                    else if (techniqueId == 6)
                    {
                        keyItems.Add(new MethodParameterUnit("Repeat interval", "s", false));
                        keyItems.Add(new MethodParameterUnit("E start", "V", true));
                        keyItems.Add(new MethodParameterUnit("E end", "V", true));
                        keyItems.Add(new MethodParameterUnit("E step", "V", true));
                        keyItems.Add(new MethodParameterUnit("Duration", "s", false));
                    }
                    break;
                default:
                    logger.ConditionalDebug("Unknown method id {0}", methodId);
                    break;
            }
            logger.ConditionalTrace("< GetKeyMethodParameterNames {0}", keyItems.Count);
            return keyItems;
        }

        /// <summary>
        /// Get SQLite file version
        /// </summary>
        private static int GetDatabaseVersion(System.Data.SQLite.SQLiteConnection db)
        {
            // When no metadata row matches, ExecuteScalar returns null and Convert.ToInt32 turns
            // that into 0. A DBNull or non-numeric value throws and also ends as 0 in the catch.
            int version = 5;
            try
            {
                // The key is compared in upper case on both sides, so any casing of
                // DatabaseVersion in the file matches.
                using (var cmd = new System.Data.SQLite.SQLiteCommand(@"SELECT value FROM metadata where UPPER(key) = UPPER('DatabaseVersion')", db))
                {
                    version = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (Exception e)
            {
                version = 0;
                logger.Error(e, "Exception db={0}:", db.FileName);
            }

            return version;
        }

        /// <summary>
        /// Looks up the connection for a hash and reads its version. Returns 5 when no connection
        /// is found and 0 when the lookup throws.
        /// </summary>
        private static int GetDatabaseVersion(int dBHash)
        {
            int version = 5;
            try
            {
                var db = GetConnection(dBHash);
                if (db != null)
                {
                    return GetDatabaseVersion(db);
                }
            }
            catch (Exception e)
            {
                version = 0;
                logger.Error(e, "Exception db={0}:", dBHash);
            }
            return version;
        }

        /// <summary>
        /// Reads the frequency-response row of one point into data[0] and adds derived display
        /// fields: phase, magnitude, a date string, range text and status text. Returns true only
        /// when the point has a pointfra row. Otherwise data[0] is left untouched.
        /// </summary>
        public static bool GetSignalViewMetadata(int dBHash, int measurementId, uint pointid, [In] [MarshalAs(UnmanagedType.LPArray)] [Out] SignalViewData[] data)
        {
            logger.ConditionalTrace("> GetSignalViewMetadata {0}", pointid);
            bool returnValue = false;

            try
            {
                var connection = GetConnection(dBHash);

                if (connection != null)
                {
                    var sql = string.Format(@"SELECT
pf.f,
pf.cr,
pf.devicestatus,
pf.gainx,
pf.gainy,
pf.config2,
pf.date1,
pf.date2,
pf.z1,
pf.z2,
pf.fraquality,
pf.ohr,
pf.bcr
FROM pointfra pf
WHERE pf.point_id = {0}", pointid);

                    // The boost type is read by key from the method table and shifts the range
                    // mapping in GetCurrentRangeText. If no row exists it stays 0.
                    var dt = Database.RunQuery(connection, "SELECT v FROM method WHERE k='_BoostType'");
                    int boosttype = 0;
                    if (dt != null)
                        boosttype = Convert.ToInt32(dt);

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(sql, connection))
                    {
                        using (var itr = cmd.ExecuteReader())
                        {
                            if (itr.Read())
                            {
                                data[0].PointID = pointid;
                                data[0].Frequency = itr.GetDouble(0);
                                data[0].Cr = itr.GetDouble(1);
                                data[0].Status = itr.GetDouble(2);
                                data[0].GainX = itr.GetDouble(3);
                                data[0].GainY = itr.GetDouble(4);
                                data[0].Config2 = itr.GetDouble(5);
                                data[0].Date1 = itr.GetDouble(6);
                                data[0].Date2 = itr.GetDouble(7);
                                data[0].Z1 = itr.GetDouble(8);
                                data[0].Z2 = itr.GetDouble(9);
                                data[0].FraQuality = itr.GetDouble(10);
                                data[0].Ohr = itr.GetDouble(11);
                                data[0].BCR = itr.GetDouble(12);
                                // The value is cast to int and shifted right by 4, so the low four
                                // bits are dropped. For bcr 37 the result is 2.
                                int ofltrate = (int)data[0].BCR >> 4;
                                // Phase and magnitude treat z1 and z2 as the two parts of one
                                // complex value. For z1 3 and z2 4 the phase is about 53.13
                                // degrees and Zabs is 5.
                                data[0].Phase = ArgDegrees(data[0].Z1, data[0].Z2);
                                data[0].Zabs = Math.Sqrt(Math.Pow(data[0].Z1, 2) + Math.Pow(data[0].Z2, 2));
                                // date1 plus a tenth of date2 is read as an OLE Automation date:
                                // whole days, with the fraction as time of day. date1 45000 with
                                // date2 5 adds 0.5 day, giving 12:00:00.
                                data[0].Date = DateTime.FromOADate(data[0].Date1 + data[0].Date2 / 10).ToString("yyyy-MM-dd HH:mm:ss");
                                // Shows the range text followed by the shifted bcr value in
                                // parentheses. cr 3 with no boost and bcr 37 gives "10mA (2)".
                                data[0].CrString = string.Format("{0} ({1})", GetCurrentRangeText((uint)data[0].Cr, boosttype), ofltrate);
                                data[0].StatusString = GetStatusString((int)data[0].Status);
                                returnValue = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetSignalViewMetadata");
            }
            logger.ConditionalTrace("< GetSignalViewMetadata {0}", returnValue.ToString());
            return returnValue;
        }

        /// <summary>
        /// Returns the details of every point of the measurement, using 0 as the lower bound on
        /// point_id.
        /// </summary>
        public static List<SignalViewData> GetAllSignalViewMetadata(int dBHash, int measurementId)
        {
            return GetSignalViewMetadataInner(dBHash, measurementId, 0);
        }

        
        /// <summary>
        /// Returns details only for points of the measurement whose point_id is greater than from,
        /// so a caller can pass the last id it has already read to get only newer points.
        /// </summary>
        public static List<SignalViewData> GetSpecificSignalViewMetadata(int dBHash, int measurementId, int from)
        {
            return GetSignalViewMetadataInner(dBHash, measurementId, from);
        }


        /// <summary>
        /// Reads the pointfra rows of all points in the measurement past the given point id, by
        /// joining point and measurementpart to filter on measurement_id. Each row gets the same
        /// derived fields as GetSignalViewMetadata. An exception ends the read, and the rows
        /// gathered so far are returned.
        /// </summary>
        public static List<SignalViewData> GetSignalViewMetadataInner(int dBHash, int measurementId, int from)
        {
            logger.ConditionalTrace("> GetSignalViewMetadata {0}");
            List<SignalViewData> allData = new List<SignalViewData>();
            try
            {
                var connection = GetConnection(dBHash);

                if (connection != null)
                {
                    // point_id is column 0 here, so every pointfra column sits one index higher
                    // than in the single-point query.
                    var sql = string.Format(@"SELECT pf.point_id,
                                pf.f,
                                pf.cr,
                                pf.devicestatus,
                                pf.gainx,
                                pf.gainy,
                                pf.config2,
                                pf.date1,
                                pf.date2,
                                pf.z1,
                                pf.z2,
                                pf.fraquality,
                                pf.ohr,
                                pf.bcr FROM pointfra as pf
INNER JOIN point ON point.point_id = pf.point_id
INNER JOIN measurementpart mp ON point.measurementpart_id = mp.measurementpart_id WHERE mp.measurement_id = {0} AND point.point_id>{1}", measurementId, from);

                    var dt = Database.RunQuery(connection, "SELECT v FROM method WHERE k='_BoostType'");
                    int boosttype = 0;
                    if (dt != null)
                        boosttype = Convert.ToInt32(dt);

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(sql, connection))
                    {
                        using (var itr = cmd.ExecuteReader())
                        {
                            // The boost type is read once and used for every row.
                            while (itr.Read())
                            {
                                double cr = itr.GetDouble(2);
                                double status = itr.GetDouble(3);
                                double z1 = itr.GetDouble(9);
                                double z2 = itr.GetDouble(10);
                                double date1 = itr.GetDouble(7);
                                double date2 = itr.GetDouble(8);
                                double bcr = itr.GetDouble(13);
                                // The same right shift by 4 as in the single-point path, applied
                                // to each row's bcr.
                                int ofltrate = (int)bcr >> 4;
                                allData.Add(new SignalViewData
                                {
                                    PointID = (uint)itr.GetInt32(0),
                                    Frequency = itr.GetDouble(1),
                                    Cr = cr,
                                    Status = status,
                                    GainX = itr.GetDouble(4),
                                    GainY = itr.GetDouble(5),
                                    Config2 = itr.GetDouble(6),
                                    Date1 = date1,
                                    Date2 = date2,
                                    Z1 = z1,
                                    Z2 = z2,
                                    FraQuality = itr.GetDouble(11),
                                    Ohr = itr.GetDouble(12),
                                    BCR = bcr,

                                    Phase = ArgDegrees(z1, z2),
                                    Zabs = Math.Sqrt(Math.Pow(z1, 2) + Math.Pow(z2, 2)),
                                    Date = DateTime.FromOADate(date1 + date2 / 10).ToString("yyyy-MM-dd HH:mm:ss"),
                                    CrString = string.Format("{0} ({1})", GetCurrentRangeText((uint)cr, boosttype), ofltrate),
                                    StatusString = GetStatusString((int)status)
                                });

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetSignalViewMetadata");
            }
            logger.ConditionalTrace("< GetSignalViewMetadata {0}", allData.ToString());
            return allData;
        }

        /// <summary>
        /// Reads one row of point_expanded_status into data[0]: range, flags, bcr, overload
        /// counters, time, ext, x, and a potential and current chosen by the measurement's data
        /// meaning. It also fills range and status text. Returns true only when the row exists.
        /// </summary>
        public static bool GetPointMetadata(int dBHash, int measurementId, uint pointid, [In] [MarshalAs(UnmanagedType.LPArray)] [Out] PointMetaData[] data)
        {
            logger.ConditionalTrace("> GetPointMetadata {0}", pointid);
            bool returnValue = false;

            // These lookups run before the try block, so an exception thrown by them reaches the
            // caller and is not turned into false.
            var dataMeaning = GetDataMeaning(dBHash, measurementId);
            var E = GetE(dataMeaning);
            var I = GetI(dataMeaning);

            try
            {
                var connection = GetConnection(dBHash);

                if (connection != null)
                {
                    // The potential and current column expressions use the alias "p.", so it is
                    // replaced with "pf." to match this query's alias. They fill columns 8 and 9.
                    var sql = string.Format(@"SELECT
pf.cr,
pf.flags,
pf.bcr,
pf.eovl,
pf.iovl,
pf.t,
pf.ext,
pf.x,
{1},
{2}
FROM point_expanded_status pf
WHERE pf.point_id = {0}", pointid, E.Replace("p.", "pf."), I.Replace("p.", "pf."));

                    var db = Database.RunQuery(connection, "SELECT v FROM method WHERE k='_BoostType'");
                    int boosttype = 0;
                    if (db != null)
                        boosttype = Convert.ToInt32(db);

                    using (var cmd = new System.Data.SQLite.SQLiteCommand(sql, connection))
                    {
                        using (var itr = cmd.ExecuteReader())
                        {
                            if (itr.Read())
                            {
                                data[0].PointID = pointid;
                                data[0].CR = itr.GetDouble(0);
                                data[0].Flags = itr.GetDouble(1);
                                data[0].BCR = itr.GetDouble(2);
                                data[0].EOvl = itr.GetInt32(3);
                                data[0].IOvl = itr.GetInt32(4);
                                data[0].Time = itr.GetDouble(5);
                                data[0].Ext = itr.GetInt32(6);
                                data[0].X = itr.GetDouble(7);
                                data[0].Potential = itr.GetDouble(8);
                                data[0].Current = itr.GetDouble(9);
                                // The same range text as the signal view: the low bits of cr
                                // mapped through the boost-adjusted table, plus bcr shifted right
                                // by 4.
                                int ofltrate = (int)data[0].BCR >> 4;
                                data[0].CrString = string.Format("{0} ({1})", GetCurrentRangeText((uint)data[0].CR, boosttype), ofltrate);
                                // The status text is built from the flags column here, not from
                                // devicestatus.
                                data[0].StatusString = GetStatusString((int)data[0].Flags);
                                returnValue = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetPointMetadata");
            }
            logger.ConditionalTrace("< GetPointMetadata {0}", returnValue.ToString());
            return returnValue;
        }

        /// <summary>
        /// Maps a current range code to its label. Only the low 8 bits of cr are used, and any code
        /// not in the table gives an empty string.
        /// </summary>
        private static string GetCurrentRangeText(uint cr, int boostType)
        {
            string returnvalue = "";
            // The cast keeps only the low byte, so cr 259 is read as 3.
            byte cr2 = (byte)cr;
            // With a boost type above 0 the code is lowered by one first. Byte arithmetic wraps,
            // so 0 becomes 255 and maps to "100A", and 1 becomes 0 and maps to "10A".
            if (boostType > 0)
                cr2 -= 1;
            // Codes 254 and 255 stand above code 0, so after the byte wrap the order runs 1000A,
            // 100A, 10A, 1A and then down by decades to 10fA at 15.
            switch (cr2)
            {
                case 254:
                    returnvalue = "1000A";
                    break;
                case 255:
                    returnvalue = "100A";
                    break;
                case 000:
                    returnvalue = "10A";
                    break;
                case 001:
                    returnvalue = "1A";
                    break;
                case 002:
                    returnvalue = "100mA";
                    break;
                case 003:
                    returnvalue = "10mA";
                    break;
                case 004:
                    returnvalue = "1mA";
                    break;
                case 005:
                    returnvalue = "100uA";
                    break;
                case 006:
                    returnvalue = "10uA";
                    break;
                case 007:
                    returnvalue = "1uA";
                    break;
                case 008:
                    returnvalue = "100nA";
                    break;
                case 009:
                    returnvalue = "10nA";
                    break;
                case 010:
                    returnvalue = "1nA";
                    break;
                case 011:
                    returnvalue = "100pA";
                    break;
                case 012:
                    returnvalue = "10pA";
                    break;
                case 013:
                    returnvalue = "1pA";
                    break;
                case 014:
                    returnvalue = "100fA";
                    break;
                case 015:
                    returnvalue = "10fA";
                    break;
            }

            return returnvalue;
        }

        /// <summary>
        /// Turns status bits into text: bit value 32 adds "Eovl ", 4 adds "Iovl " and 16 adds "Ext
        /// ". Other bits are ignored. Status 36 gives "Eovl Iovl " with a trailing space.
        /// </summary>
        private static string GetStatusString(int status)
        {
            string returnValue = string.Empty;

            if ((status & 32) != 0)
            {
                returnValue += "Eovl ";
            }
            if ((status & 4) != 0)
            {
                returnValue += "Iovl ";
            }
            if ((status & 16) != 0)
            {
                returnValue += "Ext ";
            }

            // With none of the three bits set, the result is "OK" rather than an empty string.
            if (returnValue == string.Empty)
            {
                returnValue = "OK";
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the angle of the point (z1, z2) in degrees, from the positive z1 axis toward
        /// positive z2. The result lies between -180 and 180: (1, 1) gives 45, (-1, 1) gives 135,
        /// (-1, -1) gives -135 and (0, -2) gives -90.
        /// </summary>
        private static double ArgDegrees(double z1, double z2)
        {
            double returnValue = 0;
            double zsum = 0;
            // zsum is the reference angle from the absolute ratio, between 0 and pi/2. The
            // quadrant tests below turn it into the signed angle.
            if (z1 != 0)
            {
                zsum = Math.Atan(Math.Abs(z2 / z1));
            }
            else
            if (z2 != 0)
            {
                // On the z2 axis the angle is plus or minus pi/2, with the sign taken from z2.
                // Later branches leave it unchanged because z1 is 0.
                returnValue = Math.PI / 2 * z2 / Math.Abs(z2);
            }
            // On the z1 axis the angle is 0 for positive z1 and pi for negative z1. For z1 0 and
            // z2 0 this gives pi, which the last check resets.
            if (z2 == 0)
            {
                if (z1 > 0)
                {
                    returnValue = 0;
                }
                else
                {
                    returnValue = Math.PI;
                }
            }
            // Right half-plane: the reference angle keeps the sign of z2.
            if (z1 > 0)
            {
                if (z2 > 0)
                {
                    returnValue = zsum;
                }
                else
                if (z2 < 0)
                {
                    returnValue = -zsum;
                }
            }
            // Left half-plane: the angle is measured from pi. For (-1, 1) that is pi minus pi/4,
            // or 135 degrees.
            if (z1 < 0)
            {
                if (z2 > 0)
                {
                    returnValue = Math.PI - zsum;
                }
                else
                if (z2 < 0)
                {
                    returnValue = zsum - Math.PI;
                }
            }
            // The origin has no defined angle, so 0 is returned.
            if (z1 == 0 && z2 == 0)
            {
                returnValue = 0;
            }
            return returnValue * 180 / Math.PI;
        }

        /// <summary>
        /// Reads every pointdata row of one point with its i and e values, each row paired with one
        /// pointfra field, and passes the query to QueryXYZNew. That call supplies the returned
        /// array and record count.
        /// </summary>
        public static bool GetSignalViewData(int DbHash, uint pointid, out GarteniaPoint[] unmanagedArray, out int recordcount)
        {
            logger.ConditionalTrace("> GetSignalViewData {0} l={1}", pointid);
            string query = "SELECT ";
            // The ROWID is wrapped into 1 to 32 to pick which pointfra column goes with each row.
            // ROWID 1 pairs with f, 2 with cr, 32 with dummy, and 33 starts over at f.
            query += " Case 1 + (pd.ROWID - 1) % 32";
            query += "  When 1 then pf.f";
            query += "  When 2 then pf.cr";
            query += "  When 3 then pf.devicestatus";
            query += "  When 4 then pf.gainx";
            query += "  When 5 then pf.gainy";
            query += "  When 6 then pf.config2";
            query += "  When 7 then pf.lastedc";
            query += "  When 8 then pf.lastidc";
            query += "  When 9 then pf.ocp";
            query += "  When 10 then pf.date1";
            query += "  When 11 then pf.date2";
            query += "  When 12 then pf.bcr";
            query += "  When 13 then pf.z1";
            query += "  When 14 then pf.z2";
            query += "  When 15 then pf.f15";
            query += "  When 16 then pf.f16";
            query += "  When 17 then pf.cosx";
            query += "  When 18 then pf.sinx";
            query += "  When 19 then pf.cosy";
            query += "  When 20 then pf.siny";
            query += "  When 21 then pf.duration";
            query += "  When 22 then pf.f22";
            query += "  When 23 then pf.f23";
            query += "  When 24 then pf.cos3x";
            query += "  When 25 then pf.sin3x";
            query += "  When 26 then pf.cos3y";
            query += "  When 27 then pf.sin3y";
            query += "  When 28 then pf.data1";
            query += "  When 29 then pf.data2";
            query += "  When 30 then pf.fraquality";
            query += "  When 31 then pf.ohr";
            query += "  When 32 then pf.dummy";
            // The else branch is reached only if the wrapped value falls outside 1 to 32, such as
            // for ROWIDs below 1.
            query += "  else 0";
            query += " end as val, pd.i, e";
            query += " FROM";
            query += "  pointdata pd";
            // A left join keeps pointdata rows that have no pointfra row; their first column is
            // then null.
            query += "  left join pointfra pf on pd.point_id = pf.point_id";
            query += " WHERE";
            query += $"  pd.point_id = {pointid}";
            bool returnValue = QueryXYZNew(DbHash, query, out unmanagedArray, out recordcount);
            logger.ConditionalTrace("< GetSignalViewData {0} count={1}", returnValue.ToString(), recordcount);
            return returnValue;
        }

        /// <summary>
        /// Forwards to GetFraPointSize_, which counts the pointdata rows with point_id from
        /// pointid_S to pointid_E inclusive.
        /// </summary>
        public static bool GetFraPointSize(int dbHash, uint pointid_S, uint pointid_E, ref uint querySize)
        {
            return GetFraPointSize_(dbHash, pointid_S, pointid_E, ref querySize);
        }

        public static bool GetFraPointSize_(int dbHash, uint pointid_S, uint pointid_E, ref uint querySize)
        {
            logger.ConditionalTrace("> GetFraPointSize");

            // Both bounds are inclusive, and the WHERE clause is the same as in GetFraPointData_,
            // so this count matches the number of rows that method returns for the same range and
            // can size its array.
            var sql = string.Format("SELECT count(pd.point_id) FROM pointdata pd WHERE pd.point_id>={0} AND pd.point_id<={1}"
                , pointid_S, pointid_E);
            bool returnValue = ExecuteScalar(dbHash, sql, ref querySize);

            logger.ConditionalTrace("< GetFraPointSize {0} size={1}", returnValue.ToString(), querySize);
            return returnValue;
        }

        /// <summary>
        /// Reads point_id, i and e from every pointdata row in the inclusive point range into the
        /// caller's array through QueryXYZ, reporting the number of rows written in recordcount.
        /// SizeParamIndex 4 tells the interop marshaller that the length parameter gives the array
        /// size.
        /// </summary>
        public static bool GetFraPointData_(int DbHash, uint pointid_S, uint pointid_E, [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] [Out] GarteniaPoint[] unmanagedArray, int length, out int recordcount)
        {
            logger.ConditionalTrace("> GetFraPointData {0}-{1} l={2}", pointid_S, pointid_E);
            string query = "SELECT ";
            query += "  pd.point_id, pd.i, pd.e";
            query += " FROM";
            query += "  pointdata pd";
            query += " WHERE";
            query += $"  pd.point_id>={pointid_S} AND pd.point_id<={pointid_E}";
            bool returnValue = QueryXYZ(DbHash, query, unmanagedArray, length, out recordcount);
            logger.ConditionalTrace("< GetFraPointData {0} count={1}", returnValue.ToString(), recordcount);
            return returnValue;
        }
    }
}
