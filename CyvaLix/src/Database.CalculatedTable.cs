/*
 * Derives per-point power and energy from a measurement's point table into a separate calc
 * database, then rolls them up per user cycle into charge, energy and capacitance rows.
 * CreateCalculatedTable gets the calc database through GetCalcDBConnection, which opens and
 * attaches it. It fills the calculated table from scratch, or from the last computed point onward,
 * and remembers that point per measurement. FillCycleDataTable relies on that table to sum energy
 * over each cycle's point ranges. GetChargeParts and GetDischargeParts turn the task numbers in
 * CycliScanTasks into SQL text that selects measurementpart ids, and GetColumnName maps plot
 * columns to SQL expressions for the Query methods, which read X, Y, Z rows and ids into arrays.
 */
using CyvaLix.DataTransform.Interfaces;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyvaLix
{
    using MathNet.Numerics.LinearAlgebra;
    using NI = System.Int64;
 
    public static partial class Database
    {
        #region FUNCTIONS

        /// <summary>
        /// Writes one cycledata row per user cycle, in ascending cycle order, then derives that
        /// row's Uc, Ud, Cc and Cd columns from the calculated table. Nothing runs in a
        /// transaction, so when an exception stops the loop, the cycles already written stay
        /// written and the remaining cycles are skipped; the exception is only logged.
        /// </summary>
        static void FillCycleDataTable(int dbHash, Dictionary<int, CycleData> cycledata, int measurementId)
        {
            try
            {
                // Uses the calc connection that GetCalcDBConnection creates; if it has not been
                // created yet, the commands have no connection and the first execute throws into
                // the catch below.
                SQLiteConnection dbcalcConnection = DbConnectionList[dbHash]?.DBConnectionCalc;

                int count = 1;
                foreach(var cyclenr in cycledata.OrderBy(k => k.Key))
                {
                    // INSERT OR IGNORE skips a row that would break a constraint on cycledata, so
                    // for a cycle already stored the values bound below are not rewritten, while
                    // the two UPDATEs that follow still recompute that row.
                    using (SQLiteCommand cmd = new SQLiteCommand(@"INSERT OR IGNORE INTO cycledata (measurement_id,usercycle,Uc,Ud,Qc,Qd,U,Cc,Cd,PointIdC0,PointIdC1,Qc0,Qc1,PointIdD0,PointIdD1,Qd0,Qd1,Ec,Ed) VALUES (@mi,@us,@uc,@ud,@qc,@qd,@u,@Cc,@Cd,@PointIdC0,@PointIdC1,@Qc0,@Qc1,@PointIdD0,@PointIdD1,@Qd0,@Qd1,@Ec,@Ed)", dbcalcConnection))
                    {
                        cmd.Parameters.Add("@mi", DbType.Int32).Value = measurementId;
                        cmd.Parameters.Add("@us", DbType.Int32).Value = cyclenr.Key;
                        cmd.Parameters.Add("@uc", DbType.Double).Value = 0;
                        cmd.Parameters.Add("@ud", DbType.Double).Value = 0;
                        // Charge totals are end minus start on the charge side and start minus end
                        // on the discharge side; for example Qd0 = 5 and Qd1 = 2 give Qd = 3, and
                        // Ec and Ed below follow the same pattern.
                        cmd.Parameters.Add("@qc", DbType.Double).Value = cyclenr.Value.Qc1 - cyclenr.Value.Qc0;
                        cmd.Parameters.Add("@qd", DbType.Double).Value = cyclenr.Value.Qd0 - cyclenr.Value.Qd1;
                        cmd.Parameters.Add("@u", DbType.Double).Value = cyclenr.Value.U;
                        cmd.Parameters.Add("@Cc", DbType.Double).Value = 0;
                        cmd.Parameters.Add("@Cd", DbType.Double).Value = 0;
                        cmd.Parameters.Add("@Ec", DbType.Double).Value = cyclenr.Value.Ec1 - cyclenr.Value.Ec0;
                        cmd.Parameters.Add("@Ed", DbType.Double).Value = cyclenr.Value.Ed0 - cyclenr.Value.Ed1;
                        cmd.Parameters.Add("@PointIdC0", DbType.Int32).Value = (cyclenr.Value.Pointid_c0);
                        cmd.Parameters.Add("@PointIdC1", DbType.Int32).Value = (cyclenr.Value.Pointid_c1);
                        cmd.Parameters.Add("@PointIdD0", DbType.Int32).Value = (cyclenr.Value.Pointid_d0);
                        cmd.Parameters.Add("@PointIdD1", DbType.Int32).Value = (cyclenr.Value.Pointid_d1);
                        cmd.Parameters.Add("@Qc0", DbType.Double).Value = cyclenr.Value.Qc0;
                        cmd.Parameters.Add("@Qc1", DbType.Double).Value = cyclenr.Value.Qc1;
                        cmd.Parameters.Add("@Qd0", DbType.Double).Value = cyclenr.Value.Qd0;
                        cmd.Parameters.Add("@Qd1", DbType.Double).Value = cyclenr.Value.Qd1;
                        int intres = cmd.ExecuteNonQuery();
                        logger.ConditionalDebug("Inserted {0} ({1}-{2})", intres, measurementId, cyclenr.Key);
                        cmd.Parameters.Clear();

                        // Correlated subqueries: PointIdC0, PointIdC1, PointIdD0 and PointIdD1 are
                        // read from the cycledata row being updated, so each cycle sums the energy
                        // of its own inclusive point range. IFNULL turns a range with no
                        // calculated rows into 0 instead of NULL. This must run after the insert,
                        // since it reads the PointId columns stored there.
                        string query = String.Format(@"UPDATE cycledata
                                        SET Uc=(SELECT IFNULL(SUM(energy),0) FROM calculated WHERE point_id>=PointIdC0 AND point_id<=PointIdC1),
                                            Ud=(SELECT IFNULL(SUM(energy),0) FROM calculated WHERE point_id>=PointIdD0 AND point_id<=PointIdD1)
                                        WHERE usercycle={0} AND measurement_id={1}", cyclenr.Key, measurementId);

                        using (SQLiteCommand excmd = new SQLiteCommand(query, dbcalcConnection))
                        {
                            intres = excmd.ExecuteNonQuery();
                            logger.ConditionalDebug("Updated {0} ({1}-{2})", intres, measurementId, cyclenr.Key);
                        }

                        // Runs after the Uc/Ud update because it reads those stored sums; with Uc
                        // = 10 and Ec = 2 the row gets Cc = 2*10/(2*2) = 5. When Ec or Ed is 0,
                        // SQLite yields NULL for the division instead of raising an error.
                        query = String.Format(@"UPDATE cycledata
                                    SET Cc=(SELECT 2*Uc/(Ec*Ec) FROM cycledata WHERE usercycle={0} AND measurement_id={1}),
                                        Cd=(SELECT 2*Ud/(Ed*Ed) FROM cycledata WHERE usercycle={2} AND measurement_id={3})
                                        WHERE usercycle={4} AND measurement_id={5}", cyclenr.Key, measurementId, cyclenr.Key, measurementId, cyclenr.Key, measurementId);

                        using (SQLiteCommand excmd = new SQLiteCommand(query, dbcalcConnection))
                        {
                            intres = excmd.ExecuteNonQuery();
                            logger.ConditionalDebug("Updated {0} ({1}-{2})", intres, measurementId, cyclenr.Key);
                        }
                    }
                    count++;
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "Exception in FillCycleDataTable");
            }
        }

        /// <summary>
        /// Makes sure the calculated table exists and covers every point of the measurement. A
        /// missing table is created and filled from point 0; an existing one is extended only when
        /// the measurement's last point lies beyond LastCalculatedPointID. Any exception is logged
        /// and leaves LastCalculatedPointID unchanged.
        /// </summary>
        private static void CreateCalculatedTable(int dbHash, int measurementId, DataMeaningType dataMeaning)
        {
            logger.ConditionalTrace(@"> CreateCalculatedTable");

            try
            {
                SQLiteConnection dbConnection = DbConnectionList[dbHash]?.DBConnection;

                if (dbConnection != null)
                {
                    // Loads the measurement info first so that the Measurement[measurementId]
                    // lookups below find an entry.
                    if (!DbConnectionList[dbHash].Measurement.ContainsKey(measurementId))
                    {
                        InitDatabaseInfo(dbHash);
                    }
                    SQLiteConnection dbCalcConnection = GetCalcDBConnection(dbHash);

                    string query = "";
                    // The existence check is made on the calc database, not on the main one.
                    if (!ExistsTable("calculated", dbCalcConnection))
                    {
                        query = "CREATE TABLE IF NOT EXISTS calculated (point_id INTEGER, dt REAL, e REAL, i REAL, power REAL, energy REAL)";
                        using (SQLiteCommand cr = new SQLiteCommand(query, dbCalcConnection))
                        {
                            cr.ExecuteNonQuery();
                        }
                        DbConnectionList[dbHash].Measurement[measurementId].LastCalculatedPointID = FillCalculatedTable(dbHash, dbConnection, dbCalcConnection, dataMeaning, 0);
                    }
                    else
                    {
                        // The uint and the int are both widened to long for the comparison.
                        // Example: a last point of 500 and LastCalculatedPointID 420 make
                        // FillCalculatedTable read the points after 420 and store the last
                        // point_id it reads.
                        uint lastPoint = GetLastPointOfMeasurement(dbHash, measurementId);
                        int lastCalcPoint = DbConnectionList[dbHash].Measurement[measurementId].LastCalculatedPointID;

                        if (lastPoint > lastCalcPoint)
                        {
                            DbConnectionList[dbHash].Measurement[measurementId].LastCalculatedPointID = FillCalculatedTable(dbHash, dbConnection, dbCalcConnection, dataMeaning, lastCalcPoint);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "Exception in CreateCalculatedTable");
            }
            logger.ConditionalTrace(@"< CreateCalculatedTable");
        }

        /// <summary>
        /// Returns the open calc connection for dbHash, creating it on first use. The calc database
        /// sits next to the main file with ".idf" replaced by ".calc", so run.idf becomes run.calc,
        /// and SQLite creates the file if it is absent. On creation it is also attached to the main
        /// connection as calcdb, so queries on the main connection can reach its tables; a later
        /// call only reopens a closed calc connection and does not attach again.
        /// </summary>
        private static SQLiteConnection GetCalcDBConnection(int dbHash)
        {
            logger.ConditionalTrace(@"> GetCalcDBConnection");

            if (DbConnectionList[dbHash].DBConnectionCalc == null)
            {
                SQLiteConnection dbconn = DbConnectionList[dbHash].DBConnection;
                // create connection to calc database
                SQLiteConnectionStringBuilder cb_calc = new SQLiteConnectionStringBuilder();
                cb_calc.Version = 3;
                cb_calc.DataSource = dbconn.FileName.Replace(".idf", ".calc");
                cb_calc.ForeignKeys = true;

                // create calc database (also if it already exists)
                DbConnectionList[dbHash].DBConnectionCalc = new SQLiteConnection(cb_calc.ConnectionString);
                DbConnectionList[dbHash].DBConnectionCalc.Open();

                logger.ConditionalDebug("Attach calc db");
                string s = "ATTACH @file AS calcdb";
                // ATTACH binds to the main connection, so the calcdb schema lasts as long as that
                // connection stays open.
                using (SQLiteCommand cmd = new SQLiteCommand(s, DbConnectionList[dbHash].DBConnection))
                {
                    cmd.Parameters.AddWithValue("@file", DbConnectionList[dbHash].DBConnectionCalc.FileName);
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                if (DbConnectionList[dbHash].DBConnectionCalc.State == System.Data.ConnectionState.Closed)
                {
                    DbConnectionList[dbHash].DBConnectionCalc.Open();
                }
                logger.ConditionalDebug("DBConnectionCalc.State = {0}", DbConnectionList[dbHash].DBConnectionCalc.State.ToString());
            }
            logger.ConditionalTrace(@"< GetCalcDBConnection");
            return DbConnectionList[dbHash].DBConnectionCalc;
        }

        /// <summary>
        /// Computes power and energy for every point after startPointId and appends them to
        /// calculated, returning the last point_id read, or 0 when no row is read. Exceptions are
        /// not caught here and reach the caller; the uncommitted transaction is rolled back when
        /// disposed, so no partial batch of inserts remains.
        /// </summary>
        private static int FillCalculatedTable(int dbHash, SQLiteConnection connMainDB, SQLiteConnection connCalcDB, DataMeaningType dataMeaning, int startPointId)
        {
            logger.ConditionalTrace($"> FillCalculatedTable start at pointid {startPointId}");

            int pointid = 0;
            string query = "";

            // This query reads point without an alias, so the "p." prefix in the expressions from
            // GetE and GetI is removed.
            string sE = GetE(dataMeaning).Replace("p.", "");
            string sI = GetI(dataMeaning).Replace("p.", "");

            double vPrevTime = 0.0;
            // On an incremental run the time of the last computed point is fetched, so the first
            // new point's dt spans from it; for a start of 0 or 1 the previous time stays 0 and
            // the first dt equals that point's own t.
            if (startPointId > 1)
            {

                query = $"SELECT t FROM point WHERE point_id={startPointId}";
                using (var cmd = new SQLiteCommand(query, connMainDB))
                {
                    var tstart = cmd.ExecuteScalar();
                    if (tstart != null && (DBNull.Value != tstart))
                    {
                        vPrevTime = Convert.ToDouble(tstart);
                    }
                }
            }

            // point_id must be strictly greater than startPointId, so the last computed point is
            // not inserted twice.
            query = string.Format("SELECT point_id, t, {0}, {1} FROM point WHERE point_id>{2} ORDER BY point_id asc", sE, sI, startPointId);

            // The transaction belongs to the calc connection while the reader runs on the main
            // one; all inserts are committed together after the last row is read.
            using (SQLiteTransaction tr = connCalcDB.BeginTransaction())
            {
                using (SQLiteCommand cmd = new SQLiteCommand(query, connMainDB))
                {
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            pointid = r.GetInt32(0);
                            double vTime = r.GetDouble(1);
                            double vE = r.GetDouble(2);
                            double vI = r.GetDouble(3);
                            // Example: e = 3.0 and i = 0.5 at t = 12, after a previous t of 10,
                            // give power 1.5, dt 2 and energy 3.0.
                            double vPower = vE * vI;
                            double vDt = vTime - vPrevTime;
                            double vEnergy = vPower * vDt;
                            // Advancing the previous time on every row makes each dt the gap
                            // between consecutive points.
                            vPrevTime = vTime;
                            using (SQLiteCommand cmd1 = new SQLiteCommand(@"INSERT INTO calculated (point_id,dt,e,i,power,energy) VALUES (@id,@dt,@e,@i,@p,@u)", connCalcDB, tr))
                            {
                                cmd1.Parameters.Add("@id", DbType.UInt32).Value = pointid;
                                cmd1.Parameters.Add("@dt", DbType.Double).Value = vDt;
                                cmd1.Parameters.Add("@e", DbType.Double).Value = vE;
                                cmd1.Parameters.Add("@i", DbType.Double).Value = vI;
                                cmd1.Parameters.Add("@p", DbType.Double).Value = vPower;
                                cmd1.Parameters.Add("@u", DbType.Double).Value = vEnergy;
                                cmd1.ExecuteNonQuery();
                                cmd1.Parameters.Clear();
                            }
                        }
                        tr.Commit();
                    }
                }
            }
            // overrule OCP points for a batch of OCP tasks
            List<int> ocpTasks =  DbConnectionList[dbHash].CycliScanTasks.Where(c => c.Value.Mode.Equals("OCP")).Select(c => c.Key).ToList();
            // Task keys whose Mode is "OCP" are used as measurementpart levels, and the points of
            // those parts get power and energy 0 after the commit. The update runs on the main
            // connection, where the unqualified name calculated reaches the attached calcdb table
            // when the main database has no table of that name. Only points after startPointId are
            // touched, matching the rows just inserted.
            if (ocpTasks.Count > 0)
            {
                string strOCP = String.Join(",", ocpTasks);
                query = String.Format("UPDATE calculated\r\nSET power=0, energy=0 WHERE point_id IN \r\n(SELECT point_id FROM point WHERE measurementpart_id IN \r\n    (SELECT measurementpart_id FROM measurementpart WHERE level IN ({0}))\r\n    AND point_id > {1})", strOCP, startPointId);
                using(var cmd = new SQLiteCommand(query, connMainDB))
                {
                    int result = cmd.ExecuteNonQuery();
                    logger.ConditionalDebug("Updated {0} OCP points", result);
                }
            }

            logger.ConditionalTrace($"< FillCalculatedTable finished at pointid {pointid}");

            return pointid;
        }

        /// <summary>
        /// Builds SQL text that selects measurementpart_id for the parts of tasks whose Action
        /// starts with "CH", using the task number as the level. Each such task is paired with the
        /// first entry in the "DCH" list whose number is greater, or with 0 when there is none;
        /// this is the next greater number only when the list is in ascending order. dCycle picks
        /// the form: 0 or more limits to that usercycle, -3 to the highest usercycle, -1 lists only
        /// the "CH" levels, and -2 selects the levels described below. Returns an empty string when
        /// either list is empty or dCycle is below -3.
        /// </summary>
        private static string GetChargeParts(int dbHash, int dCycle)
        {
            logger.ConditionalTrace(@"> GetChargeParts {0}", dCycle);
            string sPartQuery = @"";

            List<int> chargeTasks =  DbConnectionList[dbHash].CycliScanTasks.Where(c => c.Value.Action.StartsWith("CH")).Select(c => c.Key).ToList();
            List<int> dischargeTasks =  DbConnectionList[dbHash].CycliScanTasks.Where(c => c.Value.Action.StartsWith("DCH")).Select(c => c.Key).ToList();



            if (chargeTasks.Count > 0 && dischargeTasks.Count > 0)
            {
                List<Tuple<int,int>> startStop = new List<Tuple<int,int>>();
                foreach (int n in chargeTasks)
                {
                    int firstTask = n;
                    int lastTask = 0;
                    for(int i=0; i<dischargeTasks.Count; i++)
                    {
                        if (dischargeTasks[i] > firstTask)
                        {
                            lastTask = dischargeTasks[i];
                            break;
                        }
                    }
                    logger.ConditionalDebug("firstTask={0} lastTask={1}", firstTask, lastTask);
                    startStop.Add(new Tuple<int, int>(firstTask, lastTask));
                }

                // Example: "CH" tasks 2 and 6 with "DCH" tasks 4 and 8 give the pairs (2,4) and
                // (6,8) and the text "WHERE ((level>=2 AND level<4) OR (level>=6 AND level<8) )"
                // followed by the usercycle filter; a pair with no later "DCH" task, such as
                // (6,0), gives the open clause "(level>=6)".
                if (dCycle >= 0 || dCycle == -3)
                {
                    sPartQuery = @"SELECT measurementpart_id FROM measurementpart WHERE (";
                    foreach (Tuple<int, int> t in startStop)
                    {
                        if (t.Item2 > t.Item1)
                        {
                            sPartQuery += string.Format(@"(level>={0} AND level<{1}) OR ", t.Item1, t.Item2);
                        }
                        else
                        {
                            sPartQuery += string.Format(@"(level>={0}) OR ", t.Item1);
                        }
                    }
                    // Drops the "OR " of the last clause, leaving its leading space before the
                    // closing parenthesis.
                    sPartQuery = sPartQuery.Substring(0, sPartQuery.Length - 3);
                    sPartQuery += ")";

                    if (dCycle == -3)
                    {
                        uint result = 0;
                        // When the highest usercycle cannot be read, no usercycle filter is added,
                        // so the parts of all cycles match.
                        bool bres = ExecuteScalar(dbHash, "SELECT MAX(usercycle) FROM measurementpart", ref result);
                        if (bres)
                        {
                            sPartQuery += string.Format(@" AND usercycle={0}", result);
                        }
                        else
                        {
                            logger.ConditionalDebug($"Failed to get last usercycle");
                        }
                    }
                    else if (dCycle >= 0)
                    {
                        sPartQuery += string.Format(@" AND usercycle={0}", dCycle);
                    }
                }
                else if (dCycle == -1)
                {
                    // show only charge-tasks
                    string str = string.Join(",", chargeTasks);
                    sPartQuery = @"SELECT measurementpart_id FROM measurementpart WHERE level IN (" + str + ")";
                }
                else if (dCycle == -2)
                {
                    // For -2 each pair contributes one clause. With no later "DCH" task it is the
                    // highest level in measurementpart, or 0 if that lookup fails. Tasks more than
                    // one apart give the levels strictly between them, and adjacent tasks give the
                    // "CH" level itself. Example: (2,5) gives "(level>2 AND level<5)" and (2,3)
                    // gives "level=2".
                    sPartQuery = @"SELECT measurementpart_id FROM measurementpart WHERE (";
                    foreach (Tuple<int, int> t in startStop)
                    {
                        if (t.Item2 < t.Item1)
                        {
                            UInt32 result = 0;
                            bool bres = ExecuteScalar(dbHash, "SELECT MAX(level) FROM measurementpart", ref result);
                            if (!bres)
                            {
                                logger.ConditionalDebug($"Failed to get last level");
                            }
                            sPartQuery += string.Format(@"level={0} OR ", result);
                        }
                        else if (t.Item2 - t.Item1 > 1)
                        {
                            sPartQuery += string.Format(@"(level>{0} AND level<{1}) OR ", t.Item1, t.Item2);
                        }
                        else if (t.Item2 - t.Item1 == 1)
                        {
                            sPartQuery += string.Format(@"level={0} OR ", t.Item1);
                        }
                    }
                    sPartQuery = sPartQuery.Substring(0, sPartQuery.Length - 3);
                    sPartQuery += ")";
                }
            }
            else
            {
                logger.ConditionalDebug("There are no charge and or discharge tasks ({0},{1})", chargeTasks.Count, dischargeTasks.Count);
            }
            logger.ConditionalTrace(@"< GetChargeParts {0}", sPartQuery);
            return sPartQuery;
        }

        /// <summary>
        /// Mirrors GetChargeParts with the roles swapped: each "DCH" task is paired with the first
        /// greater "CH" task in list order, and the dCycle forms 0 or more, -3 and -1 build the
        /// same kinds of filters over the "DCH" levels. Only -2 differs, as described below.
        /// Returns an empty string when either list is empty or dCycle is below -3.
        /// </summary>
        private static string GetDischargeParts(int dbHash, int dCycle)
        {
            logger.ConditionalTrace(@"> GetDischargeParts {0}", dCycle);
            string sPartQuery = @"";
            List<int> chargeTasks =  DbConnectionList[dbHash].CycliScanTasks.Where(c => c.Value.Action.StartsWith("CH")).Select(c => c.Key).ToList();
            List<int> dischargeTasks =  DbConnectionList[dbHash].CycliScanTasks.Where(c => c.Value.Action.StartsWith("DCH")).Select(c => c.Key).ToList();

            if (chargeTasks.Count > 0 && dischargeTasks.Count > 0)
            {
                List<Tuple<int,int>> startStop = new List<Tuple<int,int>>();
                foreach (int n in dischargeTasks)
                {
                    int firstTask = n;
                    int lastTask = 0;
                    for(int i=0; i<chargeTasks.Count; i++)
                    {
                        if (chargeTasks[i] > firstTask)
                        {
                            lastTask = chargeTasks[i];
                            break;
                        }
                    }
                    logger.ConditionalDebug("firstTask={0} lastTask={1}", firstTask, lastTask);
                    startStop.Add(new Tuple<int, int>(firstTask, lastTask));
                }

                if (dCycle >= 0 || dCycle == -3)
                {
                    sPartQuery = @"SELECT measurementpart_id FROM measurementpart WHERE (";
                    foreach (Tuple<int, int> t in startStop)
                    {
                        if (t.Item2 > t.Item1)
                        {
                            sPartQuery += string.Format(@"(level>={0} AND level<{1}) OR ", t.Item1, t.Item2);
                        }
                        else
                        {
                            sPartQuery += string.Format(@"(level>={0}) OR ", t.Item1);
                        }
                    }
                    sPartQuery = sPartQuery.Substring(0, sPartQuery.Length - 3);
                    sPartQuery += ")";

                    if (dCycle == -3)
                    {
                        uint result = 0;
                        bool bres = ExecuteScalar(dbHash, "SELECT MAX(usercycle) FROM measurementpart", ref result);
                        if (bres)
                        {
                            sPartQuery += string.Format(@" AND usercycle={0}", result);
                        }
                        else
                        {
                            logger.ConditionalDebug($"Failed to get last usercycle");
                        }
                    }
                    else if (dCycle >= 0)
                    {
                        sPartQuery += string.Format(@" AND usercycle={0}", dCycle);
                    }
                }
                else if (dCycle == -1)
                {
                    // show only discharge-tasks
                    string str = string.Join(",", dischargeTasks);
                    sPartQuery = @"SELECT measurementpart_id FROM measurementpart WHERE level IN (" + str + ")";
                }
                else if (dCycle == -2)
                {
                    // For -2 a pair with a later "CH" task selects every level below that task,
                    // and a pair without one selects the highest level in measurementpart, or 0 if
                    // that lookup fails. Example: "DCH" tasks 4 and 8 with "CH" tasks 2 and 6 give
                    // "(level<6 OR level=N )", where N is the highest level.
                    sPartQuery = @"SELECT measurementpart_id FROM measurementpart WHERE (";
                    foreach (Tuple<int, int> t in startStop)
                    {
                        if (t.Item2 > t.Item1)
                        {
                            sPartQuery += string.Format(@"level<{0} OR ", t.Item2);
                        }
                        else
                        {
                            UInt32 result = 0;
                            bool bres = ExecuteScalar(dbHash, "SELECT MAX(level) FROM measurementpart", ref result);
                            if (!bres)
                            {
                                logger.ConditionalDebug($"Failed to get last level");
                            }
                            sPartQuery += string.Format(@"level={0} OR ", result);
                        }
                    }
                    sPartQuery = sPartQuery.Substring(0, sPartQuery.Length - 3);
                    sPartQuery += ")";
                }
            }
            else
            {
                logger.ConditionalDebug("There are no charge and or discharge tasks ({0},{1})", chargeTasks.Count, dischargeTasks.Count);
            }
            logger.ConditionalTrace(@"< GetDischargeParts {0}", sPartQuery);
            return sPartQuery;
        }

        /// <summary>
        /// True when any of the three plot columns is stored in the named table according to
        /// ColumnInfo.GetTable; an exception there is logged and reported as false.
        /// </summary>
        private static bool RequiresTable(string table, Column x, Column y, Column z)
        {
            bool res = false;
            try
            {
                res = (ColumnInfo.GetTable(x) == table || ColumnInfo.GetTable(y) == table || ColumnInfo.GetTable(z) == table);
            }
            catch (Exception e)
            {
                logger.Error(e, "RequiresTable exception");
            }
            return res;
        }

        /// <summary>
        /// Starts from the stored field name. Charge, Analog1 and Analog2 are wrapped in IFNULL so
        /// a missing value reads as 0, and Potential, Current and Current2 are replaced by the
        /// expressions that GetE, GetI and GetI2 return for the data meaning. Every other column
        /// keeps its plain field name.
        /// </summary>
        private static string GetColumnName(Column code, DataMeaningType dataMeaning)
        {
            string res = ColumnInfo.GetField(code);
            switch (code)
            {
                case Column.Charge:
                case Column.Analog1:
                case Column.Analog2:
                    res = $"IFNULL({res},0)";
                    break;
                case Column.Potential:
                    res = GetE(dataMeaning);
                    break;
                case Column.Current:
                    res = GetI(dataMeaning);
                    break;
                case Column.Current2:
                    res = GetI2(dataMeaning);
                    break;
            }
            return res;
        }


        /// <summary>
        /// Reads at most arraySize rows into the caller's pointlist: column 0 becomes ID and
        /// columns 1 to 3 become X, Y and Z, with NULL read as 0, and the number stored is returned
        /// in length. A row with NULL in column 1 ends the read and makes the result false, so
        /// length counts only the rows before it. An empty sql or a missing connection returns true
        /// with length 0; an exception returns false with the rows read so far.
        /// </summary>
        private static bool QueryXYZ_(int DbHash, string sql, GarteniaPointId[] pointlist, int arraySize, out int length)
        {
            logger.ConditionalTrace(@"> QueryXYZ_");
            logger.ConditionalDebug(sql);
            bool res = true;
            length = 0;

            if (sql.Length > 0)
            {

                try
                {
                    SQLiteConnection conn = GetConnection(DbHash);

                    if (conn != null)
                    {
                        using (var cmd = new SQLiteCommand(sql, conn))
                        {
                            using (var read = cmd.ExecuteReader())
                            {
                                while (read.Read() && length < arraySize)
                                {
                                    if (read.IsDBNull(1))
                                    {
                                        res = false;
                                        break;
                                    }
                                    pointlist[length].ID = read.IsDBNull ( 0 ) ? 0 : read.GetDouble ( 0 );
                                    pointlist[length].X = read.IsDBNull(1) ? 0 : read.GetDouble(1);
                                    pointlist[length].Y = read.IsDBNull ( 2 ) ? 0 : read.GetDouble ( 2 );
                                    pointlist[length].Z = read.IsDBNull(3) ? 0 : read.GetDouble(3);
                                    length++;
                                }
                                read.Close();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    res = false;
                    logger.Fatal(e, "Exception in QueryXYZ_");
                }
            }
            logger.ConditionalTrace("< QueryXYZ_ {0} {1}", res.ToString(), length);
            return res;
        }

        /// <summary>
        /// Fills the caller's arrays row by row: columns 0 to 2 become X, Y and Z of a point that
        /// is then passed to ApplyTransforms with the transform list and columns, and column 3 goes
        /// into unmanagedArrayPointIDs. length is not consulted while reading, so both arrays must
        /// already hold one element per returned row. Returns true once the reader is exhausted; a
        /// missing connection or an exception gives false, with recordcount at the rows stored
        /// before it.
        /// </summary>
        private static bool QueryXYZI(int DbHash, string sql,
                                        [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]GarteniaPoint[] unmanagedArray,
                                        int length,
                                        [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2), In, Out]int[] unmanagedArrayPointIDs,
                                        out int recordcount,
                                        IDataTransformList transformList = null,
                                        Column[] columns = null
                                        )
        {
            logger.ConditionalTrace(@"> QueryXYZI");
            logger.ConditionalDebug(sql);
            bool res = false;
            recordcount = 0;
            try
            {
                SQLiteConnection conn = GetConnection(DbHash);

                if (conn != null)
                {
                    using (var cmd = new SQLiteCommand(sql, conn))
                    {
                        using (var read = cmd.ExecuteReader())
                        {
                            while (read.Read())
                            {
                                unmanagedArray[recordcount].X = read.GetDouble(0);
                                unmanagedArray[recordcount].Y = read.GetDouble(1);
                                unmanagedArray[recordcount].Z = read.GetDouble(2);
                                unmanagedArray[recordcount] = ApplyTransforms(unmanagedArray[recordcount], transformList, columns);
                                unmanagedArrayPointIDs[recordcount] = read.GetInt32(3);
                                recordcount++;
                            }
                            res = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in QueryXYZI");
            }
            logger.ConditionalTrace("< QueryXYZI {0}", res.ToString());
            return res;
        }

        /// <summary>
        /// Reads like QueryXYZI but grows lists and returns new arrays sized to the rows read, so
        /// the caller need not know the row count, and here the point that ApplyTransforms returns
        /// is the one stored. The out arrays start empty and are replaced only after reading
        /// completes. After an exception they stay empty while recordcount still holds the rows
        /// read before it, and with no connection the result is false with empty arrays.
        /// </summary>
        private static bool QueryXYZINew(int DbHash, string sql, out GarteniaPoint[] unmanagedArray, out int[] unmanagedArrayPointIDs, out int recordcount, IDataTransformList transformList = null, Column[] columns = null)
        {
            logger.ConditionalTrace(@"> QueryXYZI");
            logger.ConditionalDebug(sql);
            bool res = false;
            recordcount = 0;
            unmanagedArray = new GarteniaPoint[0];
            unmanagedArrayPointIDs = new int[0];

            List<GarteniaPoint> templist = new List<GarteniaPoint>();
            List<int> templistints = new List<int>();
            try
            {
                SQLiteConnection conn = GetConnection(DbHash);

                if (conn != null)
                {
                    using (var cmd = new SQLiteCommand(sql, conn))
                    {
                        using (var read = cmd.ExecuteReader())
                        {
                            while (read.Read())
                            {
                                templist.Add(ApplyTransforms(new GarteniaPoint { X = read.GetDouble(0), Y = read.GetDouble(1), Z = read.GetDouble(2) }, transformList, columns));
                                templistints.Add(read.GetInt32(3));
                                recordcount++;
                            }
                            res = true;
                        }
                    }
                }
                unmanagedArray = templist.ToArray();
                unmanagedArrayPointIDs = templistints.ToArray();
            }
            catch (Exception e)
            {
                logger.Fatal(e, "Exception in QueryXYZI");
            }
            logger.ConditionalTrace("< QueryXYZI {0}", res.ToString());
            return res;
        }

        #endregion
    }
}
