/*
 * Reads measurement results out of SQLite databases that are chosen by an integer hash, for export
 * and analysis. Every method builds an SQL string and runs it through the shared helpers RunQuery,
 * RunQueryReader, RunQuerySet or ExecuteScalar, on a connection from GetConnection or
 * GetCalcDBConnection. The value comes back through a ref parameter, a return value or a
 * collection. Failures are logged through logger and turned into false, -1, zero or a partly
 * filled result instead of being thrown. The method table is read as key/value rows such as
 * Cycles, Tasks and Tasks.Loop[i], which are walked task by task so that loops can be replayed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using NLog;
using MathNet.Numerics.LinearAlgebra.Double;

namespace CyvaLix
{
    /// <summary>
    /// The Database Class contains methods for reading out information from a SQLite Database.
    /// These methods are used in exporting and analysing the measurements.
    /// </summary>
    public static partial class Database
    {
        /// <summary>
        /// Gets the fit par data from the Database as a Dictionary of Lists containing FitParData
        /// the dictionary key is measurement_id.
        /// The fitpardata contains all information from fitpar. fitvalue and fit fitunit from fitdata for every
        /// analysis done on the particular measurement (including multiple EIS analyses).
        /// </summary>
        /// <param name="DbHash">The database Hash.</param>
        /// <returns>Returns a List of fitPar data for every analysis done</returns>
        public static Dictionary<int, List<FitParData>> GetFitParData(int DbHash)
        {
            // Get connection
            SQLiteConnection conn = GetCalcDBConnection(DbHash);

            // Create Dictionary (list) for storing Fit data, indexed by the fit id
            Dictionary<int, List<FitParData>> OutList = new Dictionary<int, List<FitParData>>();

            string strSQl;

            // Any failure below, such as value text that is not a number, jumps to the catch,
            // which returns the entries gathered up to that point.
            try
            {
                // Check if analysis_data table is available
                bool hasAnalysisData = false;
                // Asks sqlite_master for a table named analysis_data. The reader has rows only
                // when the table exists, so a database without it yields an empty dictionary
                // rather than a query error.
                strSQl = "SELECT name FROM sqlite_master WHERE type = 'table' AND name = 'analysis_data'";
                RunQueryReader(conn, strSQl, (reader) => { hasAnalysisData = reader.HasRows; });

                // If analysis_data available, get the data
                if (hasAnalysisData)
                {
                    // First Get the Fit ids and bind them to an empty List in the Dictionary
                    object tmp = RunQuery(conn, "SELECT max(analysis_id) FROM analysis_data");
                    // Analysis ids are taken to run from 1 up to the maximum. Every id in that
                    // range gets a list, so a gap in the ids gives an empty list rather than a
                    // missing key.
                    if (tmp != null)
                    {
                        // The upper bound is converted again on each pass. A value that cannot be
                        // converted throws and ends in the catch with an empty dictionary.
                        for (int i = 1; i <= Convert.ToInt32(tmp); i++)
                        {
                            // The Fit entry holds how many fit parameters are stored. Each index j
                            // from 1 to that count addresses the keys Fit.Par[j], Fit.Value[j] and
                            // Fit.Unit[j].
                            object fitCount = RunQuery(conn, "SELECT v FROM analysis_data WHERE k=\"Fit\"");
                            // The list is added before the inner loop, so an analysis whose count
                            // is zero still appears with an empty list.
                            OutList.Add(i, new List<FitParData>());
                            for (int j = 1; j <= Convert.ToInt32(fitCount); j++)
                            {
                                // The three lookups for one parameter index are sent together and
                                // read back by position: result[0] is the name, result[1] the
                                // value text and result[2] the unit.
                                var queries = new List<string>()
                                                 {
                                                     string.Format("SELECT v FROM analysis_data WHERE k=\"Fit.Par[{0}]\" AND analysis_id={1}", j, i),
                                                     string.Format("SELECT v FROM analysis_data WHERE k=\"Fit.Value[{0}]\" AND analysis_id={1}", j, i),
                                                     string.Format("SELECT v FROM analysis_data WHERE k=\"Fit.Unit[{0}]\" AND analysis_id={1}", j, i)
                                                 };
                                var result = RunQuerySet(conn, queries);
                                // Values are stored as text and parsed with the invariant culture,
                                // so "1.5E-3" becomes 0.0015 whatever the machine's locale. Text
                                // that is not a number throws and ends the whole scan.
                                OutList[i].Add(
                                    new FitParData
                                    {
                                        Par = (string)result[0],
                                        Value = Convert.ToDouble((string)result[1], CultureInfo.InvariantCulture),
                                        Unit = (string)result[2]
                                    });
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged, not rethrown. The caller gets a dictionary either way and
                // cannot tell a failed read from a database with fewer analyses.
                logger.Error(e, "Exception in GetFitParData");
                return OutList;
            }

            return OutList;
        }

        /// <summary>
        /// Returns a list containing the measurement_ids listed in the database
        /// </summary>
        /// <param name="dbHash">The database Hash.</param>
        /// <returns>A List containing measurementIDs listed in the database</returns>
        public static List<int> GetMeasurementIDs(int dbHash)
        {
            // DISTINCT over measurementpart, not the measurement table. A measurement with no
            // parts yet is not listed, and each id appears once even when it has many parts.
            string strSQl = "SELECT DISTINCT(measurement_id) FROM measurementpart";
            List<int> ids = new List<int>();

            try
            {
                // The callback runs while the reader is open and copies every id into the list
                // before RunQueryReader returns.
                RunQueryReader(GetConnection(dbHash), strSQl, (reader) =>
                    {
                        while (reader.Read())
                        {
                            // GetInt32 reads the first column. A NULL measurement_id would throw
                            // and end the read early.
                            ids.Add(reader.GetInt32(0));
                        }
                    });
            }
            catch (Exception e)
            {
                // On failure the ids read before the error are still returned.
                logger.Error(e, "Exception in GetMeasurementIDs");
                return ids;
            }

            return ids;
        }

        /// <summary>
        /// This returns the description of the task distribution of a method.
        /// It will return an exception if the measurement method is not a charge/discharge + eis process.
        /// </summary>
        /// <param name="DbHash">The database hash.</param>
        /// <param name="measurementId">The measurement id.</param>
        /// <returns>TaskDistribution - A class describing the method tasks per charge cycle and as a whole.</returns>
        public static TaskDistribution GetTaskDistribution(int DbHash, int measurementId)
        {
            // State carried from task to task: cycles counts charge cycles started, loopCount the
            // passes a loop still has, startLoopIndex the task holding the active LoopStart, and
            // impedanceCycle the number the next impedance task will get.
            int cycles = 0, tasksTotalCount = 0, loopCount = 0, startLoopIndex = 0, impedanceCycle = 1;
            // methodStarted is true from a charge label until the next discharge label.
            // dischargeStarted is true from a discharge label until the next charge label.
            // loopStarted marks that a LoopStart is being replayed.
            bool methodStarted = false, dischargeStarted = false, loopStarted = false;

            // All task lists hold 1-based task indexes and are keyed by charge cycle number.
            // Labelled tasks met before the first CH1: or CH2: label go under key 0 of the overall
            // list.
            Dictionary<int, List<int>> tasksPerCycleDistribution = new Dictionary<int, List<int>>();
            Dictionary<int, List<int>> chargeTasksPerCycle = new Dictionary<int, List<int>>();
            Dictionary<int, List<int>> disChargeTasksPerCycle = new Dictionary<int, List<int>>();
            // impedanceDistribution is keyed by impedance part number (1, 2, ...), with one entry
            // naming the task and its charge cycle. impedanceBreakdown is keyed by charge cycle
            // and lists each impedance task with its part number.
            Dictionary<int, List<ImpedanceBreakdown>> impedanceDistribution = new Dictionary<int, List<ImpedanceBreakdown>>();
            Dictionary<int, List<ImpedanceBreakdown>> impedanceBreakdown = new Dictionary<int, List<ImpedanceBreakdown>>();

            try
            {
                // Get the connection
                SQLiteConnection conn = GetConnection(DbHash);

                // Count the amount of tasks in the method first
                tasksTotalCount = GetNumberOfTasks(DbHash);

                // With zero tasks the scan is skipped and empty dictionaries are returned with
                // Cycles 0.
                if (tasksTotalCount > 0)
                {
                    // Loop every task
                    for (int i = 1; i <= tasksTotalCount; i++)
                    {

                        // Check for loop start
                        object loop = RunQuery(conn, String.Format("SELECT v FROM method WHERE k='Tasks.Loop[{0}]' AND measurement_id={1}", i, measurementId));
                        // Tasks.Loop[i] holds a loop marker for the task. It is read once here and
                        // used again after the technique check to handle LoopEnd.
                        if (loop != null)
                        {
                            // Only one loop is tracked at a time. A LoopStart met while another
                            // loop is active is ignored. The index test stops a jump back onto the
                            // same LoopStart task from resetting its counter.
                            if (!loopStarted && (startLoopIndex < i) && ((string)loop == "LoopStart"))
                            {
                                // Tasks.Cycles of the LoopStart task gives the number of passes.
                                // If it is missing, int.Parse throws and the scan ends through the
                                // catch.
                                object tmsp = RunQuery(conn, String.Format("SELECT v FROM method WHERE k='Tasks.Cycles[{0}]' AND measurement_id={1}", i, measurementId));
                                loopStarted = true;
                                startLoopIndex = i;
                                loopCount = int.Parse((string)tmsp);
                            }
                        }

                        // Check task label
                        object stepLabel = RunQuery(conn, String.Format("SELECT v FROM method WHERE k='Tasks.Label[{0}]' AND measurement_id={1}", i, measurementId));
                        // A task without a label is kept out of all three task lists, but its
                        // technique and loop marker are still checked.
                        if (stepLabel != null)
                        {
                            // A CH1: or CH2: label opens a new charge cycle only when no charge
                            // phase is open, so consecutive charge labels stay in one cycle.
                            // Opening a cycle also closes any discharge phase.
                            if (!methodStarted && ((string)stepLabel == "CH1:" || (string)stepLabel == "CH2:"))
                            {
                                methodStarted = true;
                                dischargeStarted = false;
                                cycles++;
                            }

                            // Every labelled task, whatever its phase, is recorded under the
                            // current cycle number.
                            if (!tasksPerCycleDistribution.ContainsKey(cycles))
                            {
                                tasksPerCycleDistribution.Add(cycles, new List<int>());
                            }
                            tasksPerCycleDistribution[cycles].Add(i);

                            // Tasks after a discharge label and before the next charge label
                            // belong to the discharge list. That list already exists because the
                            // discharge label created it below.
                            if (dischargeStarted)
                            {
                                disChargeTasksPerCycle[cycles].Add(i);
                            }
                            if (methodStarted)
                            {
                                // The discharge label itself becomes the first entry of the
                                // discharge list. It closes the charge phase so that the next CH1:
                                // or CH2: label starts a new cycle.
                                if ((string)stepLabel == "DCH1:" || (string)stepLabel == "DCH2:")
                                {
                                    if (!disChargeTasksPerCycle.ContainsKey(cycles))
                                    {
                                        disChargeTasksPerCycle.Add(cycles, new List<int>());
                                    }
                                    disChargeTasksPerCycle[cycles].Add(i);
                                    methodStarted = false;
                                    dischargeStarted = true;
                                }
                                else
                                {
                                    // Every other labelled task while the charge phase is open,
                                    // the charge label itself included, goes to the charge list.
                                    if (!chargeTasksPerCycle.ContainsKey(cycles))
                                    {
                                        chargeTasksPerCycle.Add(cycles, new List<int>());
                                    }
                                    chargeTasksPerCycle[cycles].Add(i);
                                }
                            }

                        }

                        // Check technique
                        object stepTech = RunQuery(conn, String.Format("SELECT v FROM method WHERE k='Tasks.Tech[{0}]' AND measurement_id={1}", i, measurementId));

                        // Tasks.Tech[i] names the technique of the task. A task with no technique
                        // entry is never counted as impedance.
                        if (stepTech != null)
                        {
                            // EIS and DC+AC tasks count as impedance measurements. Each one met
                            // takes the next part number, repeats replayed inside a loop included,
                            // so the same task index can appear under several part numbers.
                            if ((string)stepTech == "EIS" || (string)stepTech == "DC+AC")
                            {
                                if (!impedanceDistribution.ContainsKey(impedanceCycle))
                                {
                                    impedanceDistribution.Add(impedanceCycle, new List<ImpedanceBreakdown>());
                                }
                                impedanceDistribution[impedanceCycle].Add(new ImpedanceBreakdown { Level = i, chargeCycle = cycles });
                                if (!impedanceBreakdown.ContainsKey(cycles))
                                {
                                    impedanceBreakdown.Add(cycles, new List<ImpedanceBreakdown>());
                                }
                                impedanceBreakdown[cycles].Add(new ImpedanceBreakdown { Level = i, ImpedancePart = impedanceCycle });
                                // The part counter runs across the whole method and is not reset
                                // per charge cycle. Two impedance tasks in cycle 1 and one in
                                // cycle 2 get parts 1, 2 and 3.
                                impedanceCycle++;
                            }
                        }

                        // Check for loopEnd
                        if (loop != null)
                        {
                            // A LoopEnd with no active loop is ignored. Each handled LoopEnd uses
                            // up one pass.
                            if (loopStarted && ((string)loop == "LoopEnd"))
                            {
                                loopCount--;
                                // A pass count of 0 or less also ends here on the first LoopEnd,
                                // so the loop body is walked once.
                                if (loopCount <= 0)
                                {
                                    loopStarted = false;
                                }
                                else
                                {
                                    // With startLoopIndex 3, i is set to 2 and the for increment
                                    // lands on task 3 again. With 3 passes the counter goes 3→2
                                    // and 2→1 with a jump back each time, then 1→0 continues past
                                    // the LoopEnd.
                                    i = startLoopIndex - 1;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged, and the distribution built up to this point is still
                // returned below.
                logger.Error(ex, "Exception in TaskDistribution");
            }

            // StatusToken is 1 on every path, including after an exception.
            return new TaskDistribution
            {
                StatusToken = 1,
                Cycles = cycles,
                TotalTasks = tasksTotalCount,
                TasksPerCycleDistribution = tasksPerCycleDistribution,
                ChargeTasksPerCycle = chargeTasksPerCycle,
                DisChargeTasksPerCycle = disChargeTasksPerCycle,
                ImpedanceDistribution = impedanceDistribution,
                ImpedanceBreakdown = impedanceBreakdown
            };
        }

        /// <summary>
        /// This method gets the level number of the measurement in progress.
        /// <param name="DbHash">The Database connection.</param>
        /// <param name="measurementId">The id of the method to check.</param>
        /// </summary>
        /// <returns>measurementId - the last task available in the measurement table</returns>
        public static int GetLatestTask(int DbHash, int measurementId)
        {
            int latestLevel = 0;
            // Takes the level of this measurement's part with the highest measurementpart_id.
            string query = @"SELECT level 
                        FROM measurementpart
                        WHERE measurement_id={0}
                        ORDER BY measurementpart_id DESC
                        LIMIT 1";
            try
            {
                var level = RunQuery(GetConnection(DbHash), String.Format(query, measurementId));

                // Convert.ToInt32 turns a null result into 0. A DBNull or non-numeric value
                // throws, is logged, and also leaves 0.
                latestLevel = Convert.ToInt32(level);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetLatestTask");
            }

            return latestLevel;
        }

        #region Number of objects

        /// <summary>Gets the version number.</summary>
        /// <returns>Returns a System Version containing the version number.</returns>
        public static Version GetVersionNumber()
        {
            // Reports the version of the assembly that contains this class, not of the database or
            // its file format.
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>Gets the number of total cycles.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        static bool GetNumberOfTotalCyclesInternal(int DbHash, int measuremenId, ref uint cycles, bool skipTasks = false)
        {
            logger.ConditionalTrace("> GetNumberOfTotalUserCyclesInternal {0}", measuremenId);
            // The base count comes from the Cycles key of this measurement's method rows.
            string strSql = String.Format("SELECT v FROM method WHERE measurement_id={0} AND k='Cycles'", measuremenId);

            // Only this first read decides the return value. Failures of the task reads below do
            // not change ok.
            bool ok = ExecuteScalar(DbHash, strSql, ref cycles);

            // With skipTasks set, the plain Cycles value is returned.
            if (!skipTasks)
            {
                uint tasks = 0;
                // totalLoopCycles sums the passes of every LoopStart. constantCycles stays true
                // unless a marker with a variable repeat count appears.
                uint totalLoopCycles = 0;
                bool constantCycles = true;

                // Tasks gives the number of task slots to scan. A failed read leaves tasks at 0,
                // and the loop scan is skipped.
                ExecuteScalar(DbHash, "SELECT v FROM method WHERE k='Tasks'", ref tasks);

                if (tasks != 0)
                {
                    for (int i = 1; i <= tasks; i++)
                    {
                        // Reads straight from the DbConnectionList entry for this hash rather than
                        // through GetConnection.
                        object tmp = RunQuery(DbConnectionList[DbHash].DBConnection, String.Format("SELECT v FROM method WHERE k='Tasks.Loop[{0}]'", i));
                        if (tmp != null)
                        {
                            // The passes of all LoopStart tasks are added together. Two loops of 3
                            // and 4 passes give totalLoopCycles 7.
                            if ((string)tmp == "LoopStart")
                            {
                                uint loopCycles = 0;
                                // A failed read leaves loopCycles at 0, which adds nothing.
                                ExecuteScalar(DbHash, String.Format("SELECT v FROM method WHERE k='Tasks.Cycles[{0}]'", i), ref loopCycles);
                                totalLoopCycles += loopCycles;
                            }
                            else if ((string)tmp == "MultiCycle" || (string)tmp == "onLimit")
                            {
                                // A MultiCycle or onLimit marker blocks the multiplication below,
                                // so Cycles is then returned unchanged.
                                constantCycles = false;
                            }
                        }
                    }
                    // Without any LoopStart, the Cycles value is returned unchanged.
                    if (totalLoopCycles != 0)
                    {
                        if (constantCycles)
                        {
                            // Cycles 2 with loops of 3 and 4 passes gives 2 × 7 = 14.
                            cycles = cycles * totalLoopCycles;
                        }
                    }
                }
            }
            logger.ConditionalTrace("< GetNumberOfTotalUserCyclesInternal {0} cycles={1}", ok.ToString(), cycles);
            return ok;
        }

        /// <summary>Gets the number of user cycles.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfUserCyclesInLevel(int DbHash, int measuremenId, int level, ref uint cyclecount, ref uint maxcycle)
        {
            logger.ConditionalTrace("> GetNumberOfUserCyclesInLevel {0} {1}", measuremenId, level);

            // maxcycle is the highest usercycle among the parts recorded for this measurement and
            // level.
            string strSql = String.Format("SELECT MAX(usercycle) FROM measurementpart WHERE measurement_id={0} AND level={1}", measuremenId, level);
            bool ok = ExecuteScalar(DbHash, strSql, ref maxcycle);

            // cyclecount counts the parts in the level. It differs from maxcycle when the
            // numbering does not start at 1 or has gaps.
            strSql = String.Format("SELECT COUNT(*) FROM measurementpart WHERE measurement_id={0} AND level={1}", measuremenId, level);
            // &= keeps both reads and reports true only if both succeeded.
            ok &= ExecuteScalar(DbHash, strSql, ref cyclecount);

            logger.ConditionalTrace("< GetNumberOfUserCyclesInLevel {0} cyclecount={1}, maxcycle={2}", ok.ToString(), cyclecount, maxcycle);
            return ok;
        }

        /// <summary>Gets the number of user cycles.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfCycles(int DbHash, int measuremenId, ref uint cycles)
        {
            logger.ConditionalTrace("> GetNumberOfUserCycles {0}", measuremenId);

            // The highest cycle number over all of this measurement's parts.
            string strSql = String.Format("SELECT MAX(cycle) FROM measurementpart WHERE measurement_id={0}", measuremenId);
            bool ok = ExecuteScalar(DbHash, strSql, ref cycles);

            logger.ConditionalTrace("< GetNumberOfUserCycles {0} cycles={1}", ok.ToString(), cycles);
            return ok;

        }

        /// <summary>Gets the number of method cycles.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfMethodCycles(int DbHash, ref uint cycles)
        {
            return GetNumberOfMethodCyclesInternal(DbHash, ref cycles);
        }

        /// <summary>Gets the number of method cycles.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        static bool GetNumberOfMethodCyclesInternal(int DbHash, ref uint cycles)
        {
            logger.ConditionalTrace("> GetNumberOfUserCycles");

            // Unlike the per-measurement cycle reader, this Cycles read has no measurement_id
            // condition and applies no loop multiplication.
            string strSql = "SELECT v FROM method WHERE k='Cycles'";
            bool ok = ExecuteScalar(DbHash, strSql, ref cycles);

            logger.ConditionalTrace("< GetNumberOfUserCycles {0} cycles={1}", ok.ToString(), cycles);
            return ok;

        }

        /// <summary>Gets the number of levels.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfLevels(int DbHash, int measuremenId, ref uint levelcount, ref uint maxlevel)
        {
            logger.ConditionalTrace("> GetNumberOfLevels {0}", measuremenId);

            // maxlevel is the highest level number among the parts. levelcount counts parts, not
            // distinct levels, so levels 1, 2, 2, 3 give levelcount 4 and maxlevel 3.
            string strSql = String.Format("SELECT MAX(level) FROM measurementpart WHERE measurement_id={0}", measuremenId);
            bool ok = ExecuteScalar(DbHash, strSql, ref maxlevel);

            strSql = String.Format("SELECT COUNT(*) FROM measurementpart WHERE measurement_id={0}", measuremenId);
            // Both reads run, and the result is true only if both succeeded.
            ok &= ExecuteScalar(DbHash, strSql, ref levelcount);

            logger.ConditionalTrace("< GetNumberOfLevels {0} cyclecount={1}, maxcycle={2}", ok.ToString(), levelcount, maxlevel);
            return ok;
        }

        /// <summary>Gets the number of measurementparts.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfMeasurementParts(int DbHash, int measuremenId, ref uint measurementparts)
        {
            logger.ConditionalTrace("> GetNumberOfMeasurementParts {0}", measuremenId);

            // Counts every part row of the measurement, repeated levels included.
            string strSql = String.Format("SELECT count(*) FROM measurementpart WHERE measurement_id={0}", measuremenId);
            bool ok = ExecuteScalar(DbHash, strSql, ref measurementparts);

            logger.ConditionalTrace("< GetNumberOfMeasurementParts {0} measurementparts={1}", ok.ToString(), measurementparts);
            return ok;
        }

        /// <summary>Gets the number of tasks.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfTasks(int DbHash, int measuremenId, ref uint tasks)
        {
            logger.ConditionalTrace("> GetNumberOfTasks {0}", measuremenId);

            // Tasks holds the number of task slots that the Tasks.*[i] keys index from 1 for this
            // measurement.
            string strSql = String.Format("SELECT v FROM method WHERE measurement_id={0} AND k='Tasks'", measuremenId);
            bool ok = ExecuteScalar(DbHash, strSql, ref tasks);

            logger.ConditionalTrace("< GetNumberOfTasks {0} tasks={1}", ok.ToString(), tasks);
            return ok;

        }

        #endregion

        #region duration

        /// <summary>Gets the measurement start time.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetStartTime(int DbHash, int measuremenId, ref DateTime startTime)
        {
            // The Connection variants let callers that already hold a SQLiteConnection reuse it.
            // Both paths share the internal reader.
            return GetStartTimeInternal(GetConnection(DbHash), measuremenId, ref startTime);
        }

        /// <summary>Gets the start time connection.</summary>
        public static bool GetStartTimeConnection(SQLiteConnection connection, int measuremenId, ref DateTime startTime)
        {
            return GetStartTimeInternal(connection, measuremenId, ref startTime);
        }

        /// <summary>Gets the measurement start time.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        static bool GetStartTimeInternal(SQLiteConnection connection, int measuremenId, ref DateTime startTime)
        {
            logger.ConditionalTrace("> GetStartTimeInternal {0}", measuremenId);
            bool ok = true;

            // start_time is stored as text and parsed with DateTime.Parse, which follows the
            // current culture.
            string strSql = String.Format("SELECT start_time FROM measurement WHERE measurement_id={0}", measuremenId);

            try
            {
                object tmp = RunQuery(connection, strSql);
                // A NULL start_time falls back to the CreationDate and CreationTime entries of the
                // metadata table.
                if (tmp == DBNull.Value)
                {
                    string creationDate = (string)RunQuery(connection, "SELECT value FROM metadata WHERE key='CreationDate'");
                    string creationTime = (string)RunQuery(connection, "SELECT value FROM metadata WHERE key='CreationTime'");
                    // The time's dashes become colons and only the first 8 characters are kept, as
                    // in "14-05-09-123" becoming "14:05:09". A missing entry or a time shorter
                    // than 8 characters throws and leads to false.
                    startTime = DateTime.Parse(creationDate + " " + creationTime.Replace("-", ":").Substring(0, 8));
                }
                else
                {
                    startTime = DateTime.Parse((string)tmp);
                }

                logger.ConditionalTrace("< GetStartTimeInternal {0} tasks={1}", startTime.ToString(), startTime);

            }
            catch (Exception ex)
            {
                // On any failure, startTime keeps the value the caller passed in.
                ok = false;
                logger.Error(ex, "Exception in GetStartTimeInternal");
            }

            return ok;

        }

        /// <summary>Gets the measurement end time.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetEndTime(int DbHash, int measuremenId, ref DateTime endTime)
        {
            return GetEndTimeInternal(GetConnection(DbHash), measuremenId, ref endTime);
        }

        /// <summary>Gets the end time query.</summary>
        public static bool GetEndTimeConnection(SQLiteConnection connection, int measuremenId, ref DateTime endTime)
        {
            return GetEndTimeInternal(connection, measuremenId, ref endTime);
        }

        /// <summary>Gets the measurement end time.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        static bool GetEndTimeInternal(SQLiteConnection connection, int measuremenId, ref DateTime endTime)
        {
            logger.ConditionalTrace("> GetEndTimeInternal {0}", measuremenId);
            bool ok = true;

            // Unlike the start time, there is no metadata fallback for a missing end time.
            string strSql = String.Format("SELECT end_time FROM measurement WHERE measurement_id={0}", measuremenId);

            try
            {
                object tmp = RunQuery(connection, strSql);
                // A NULL end_time returns false without an error log and leaves endTime unchanged.
                if (tmp == DBNull.Value)
                {
                    logger.ConditionalTrace("< GetEndTimeInternal failed to get time");
                    return false;
                }
                // Parsed with the current culture, like the start time.
                endTime = DateTime.Parse((string)tmp);
                ok = true;

                logger.ConditionalTrace("< GetEndTimeInternal {0} tasks={1}", endTime.ToString(), endTime);

            }
            catch (Exception ex)
            {
                ok = false;
                logger.Error(ex, "Exception in GetEndTimeInternal");
            }

            return ok;

        }

        /// <summary>Gets the duration of the measurement.</summary>
        public static bool GetDuration(int DbHash, int measuremenId, ref TimeSpan duration)
        {
            return GetDurationInternal(GetConnection(DbHash), measuremenId, ref duration);
        }

        /// <summary>Gets the duration connection.</summary>
        public static bool GetDurationConnection(SQLiteConnection connection, int measuremenId, ref TimeSpan duration)
        {
            return GetDurationInternal(connection, measuremenId, ref duration);
        }

        /// <summary>Gets the measurement Duration.</summary>
        public static bool GetDurationInternal(SQLiteConnection connection, int measuremenId, ref TimeSpan duration)
        {
            logger.ConditionalTrace("> GetDuration {0}", measuremenId);
            bool ok = true;
            try
            {
                // Both start at DateTime.MinValue, which is what default(DateTime) is. A failed
                // read below leaves that value in place, and it is tested instead of the return
                // values.
                DateTime start = default(DateTime), end = default(DateTime);

                GetStartTimeInternal(connection, measuremenId, ref start);
                GetEndTimeInternal(connection, measuremenId, ref end);

                // If either time is missing, the duration is the largest t among the points of the
                // measurement's highest-numbered part, read as seconds. For example, 3600.5 gives
                // one hour and half a second.
                if (end == DateTime.MinValue || start == DateTime.MinValue)
                {
                    string strsql = String.Format(@"SELECT max(t) FROM point AS p
                                             INNER JOIN measurementpart AS mp ON p.measurementpart_id = mp.measurementpart_id
                                             WHERE p.measurementpart_id = (SELECT max(measurementpart_id) FROM measurementpart WHERE measurement_id={0})", measuremenId);
                    object tmp = RunQuery(connection, strsql);
                    // A part with no points yields NULL, and false is returned with duration
                    // unchanged.
                    if (tmp == DBNull.Value)
                    {
                        return false;
                    }
                    double durationSeconds = Convert.ToDouble(tmp);
                    duration = TimeSpan.FromSeconds(durationSeconds);
                    // Returns before the trace below, so this path is not traced.
                    return true;
                }
                // Plain difference of the two parsed times. An end before the start gives a
                // negative TimeSpan.
                duration = end - start;

                logger.ConditionalTrace("< GetDuration {0} start={1} end={2}", duration, start, end);

            }
            catch (Exception ex)
            {
                ok = false;
                logger.Error(ex, "Exception in GetDuration");
            }

            return ok;

        }

        #endregion

        #region Last Row Id

        /// <summary>Gets the MAX id.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetHighestMeasurementid(int DbHash, ref uint measuremenId)
        {
            logger.ConditionalTrace("> GetHighestMeasurementid");

            // The highest measurement id in the file, whether or not that measurement has parts or
            // points.
            string strSql = "SELECT Max(measurement_id) FROM measurement";
            bool ok = ExecuteScalar(DbHash, strSql, ref measuremenId);

            logger.ConditionalTrace("< GetHighestMeasurementid {0} measurementid={1}", ok.ToString(), measuremenId);
            return ok;
        }

        /// <summary>Gets the MAX id.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetLastRowId(int DbHash, ref uint lastRow)
        {
            logger.ConditionalTrace("> GetLastRowId");

            // The highest point rowid over every measurement in the file.
            bool ok = ExecuteScalar(DbHash, "SELECT MAX(rowid) FROM point;", ref lastRow);

            logger.ConditionalTrace("< GetLastRowId {0} last={1}", ok.ToString(), lastRow);
            return ok;
        }

        /// <summary>Gets the first and last row id.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetFirstAndLastRowId(int dbHash, int measurementId, ref uint firstRow, ref uint lastRow)
        {
            logger.ConditionalTrace("> GetFirstAndLastRowId {0}", measurementId);

            // The public path always uses the full point table, never point_small.
            bool ok = GetFirstAndLastRowIdInternal(dbHash, measurementId, ref firstRow, ref lastRow, false);

            logger.ConditionalTrace("< GetFirstAndLastRowId {0} first={1} last={2}", ok.ToString(), firstRow, lastRow);
            return ok;

        }

        /// <summary>Gets the first and last row id.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        static bool GetFirstAndLastRowIdInternal(int dbHash, int measurementId, ref uint firstRow, ref uint lastRow, bool reducedset)
        {
            // Find the first and the last row in the point table for the measuremnt in question
            bool ok;
            // In the reduced set, the rowids of point_small are used. Each row is tied to its
            // measurement through point and measurementpart, and the WHERE test on p drops
            // point_small rows with no matching point.
            if (reducedset)
            {
                string strSql =
                    String.Format(
                        "SELECT MIN(ps.ROWID) FROM point_small ps LEFT JOIN point p ON p.point_id = ps.point_id WHERE p.measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE measurement_id={0})",
                        measurementId);
                ok = ExecuteScalar(dbHash, strSql, ref firstRow);

                strSql =
                    String.Format(
                        "SELECT MAX(ps.ROWID) FROM point_small ps LEFT JOIN point p ON p.point_id = ps.point_id WHERE p.measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE measurement_id={0})",
                        measurementId);
                ok &= ExecuteScalar(dbHash, strSql, ref lastRow);
            }
            else
            {
                // The bounds are rowids, not point ids. Rows of other measurements that lie
                // between MIN and MAX also fall inside the range.
                string strSql =
                    String.Format(
                        "SELECT MIN(rowid) FROM point WHERE measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE measurement_id={0})",
                        measurementId);
                ok = ExecuteScalar(dbHash, strSql, ref firstRow);

                strSql =
                    String.Format(
                        "SELECT MAX(rowid) FROM point WHERE measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE measurement_id={0})",
                        measurementId);
                // &= keeps both reads and returns true only if both worked.
                ok &= ExecuteScalar(dbHash, strSql, ref lastRow);
            }
            return ok;
        }
        #endregion

        #region points
        /// <summary>Gets the number of points in measurement part.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfPointsInPart(int DbHash, uint part, ref uint points)
        {
            logger.ConditionalTrace("> GetNumberOfPointsInPart {0}", part);

            // Counts the points of one part, given by its measurementpart_id.
            string strSql = String.Format("SELECT count(*) FROM point AS np WHERE measurementpart_id={0}", part);
            bool ok = ExecuteScalar(DbHash, strSql, ref points);

            logger.ConditionalTrace("< GetNumberOfPointsInPart {0} np={1}", ok.ToString(), points);
            return ok;
        }

        /// <summary>Gets the number of points in measurement part.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfPointsInCycle(int DbHash, uint cycle, ref uint points)
        {
            logger.ConditionalTrace("> GetNumberOfPointsInCycle {0}", cycle);

            // usercycle is matched across every measurement in the file, so equal cycle numbers
            // from different measurements are counted together.
            string strSql =
                String.Format(
                    "SELECT count(*) FROM point AS np WHERE measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE usercycle={0})",
                    cycle);
            bool ok = ExecuteScalar(DbHash, strSql, ref points);

            logger.ConditionalTrace("< GetNumberOfPointsInCycle {0} np={1}", ok.ToString(), points);
            return ok;
        }

        /// <summary>Gets the number of points in measurement part.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfPointsInLevel(int DbHash, uint level, ref uint points)
        {
            logger.ConditionalTrace("> GetNumberOfPointsInLevel {0}", level);

            // level is matched across every measurement in the file, so equal levels from
            // different measurements are counted together.
            string strSql =
                String.Format(
                    "SELECT count(*) FROM point AS np WHERE measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE level={0})",
                    level);
            bool ok = ExecuteScalar(DbHash, strSql, ref points);

            logger.ConditionalTrace("< GetNumberOfPointsInLevel {0} np={1}", ok.ToString(), points);
            return ok;
        }

        /// <summary>Gets the number of points in measurement part.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfPointsInMeasurement(int DbHash, uint measurement, ref uint points)
        {
            // Delegates to the _ variant, which holds the query.
            return GetNumberOfPointsInMeasurement_(DbHash, measurement, ref points);
        }

        /// <summary>Gets the number of points in measurement part.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfPointsInMeasurement_(int DbHash, uint measurement, ref uint points)
        {
            logger.ConditionalTrace("> GetNumberOfPointsInMeasurement {0}", measurement);

            // Counts every point of every part that belongs to the measurement.
            string strSql =
                String.Format(
                    "SELECT count(*) FROM point AS np WHERE measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE measurement_id={0})",
                    measurement);
            bool ok = ExecuteScalar(DbHash, strSql, ref points);

            logger.ConditionalTrace("< GetNumberOfPointsInMeasurement {0} np={1}", ok.ToString(), points);
            return ok;
        }

        /// <summary>Gets the max point id.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static int GetMaxPointId(int DbHash, int measurement_id)
        {
            logger.ConditionalTrace("> GetMaxPointId {0}", measurement_id);

            // Only the part with the highest measurementpart_id for this measurement is searched.
            string strSql = String.Format(@"SELECT max(point_id) FROM point WHERE measurementpart_id=(SELECT max(measurementpart_id) FROM measurementpart WHERE measurement_id={0})",
                measurement_id);

            // ExecuteScalar writes through the ref uint, and the result is cast to int for the
            // return.
            var points = uint.MinValue;
            bool ok = false;
            try { ok = ExecuteScalar(DbHash, strSql, ref points); }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetMaxPointId");
                return -1;
            }

            logger.ConditionalTrace("< GetMaxPointId {0} np={1}", ok.ToString(), points);
            // -1 stands for failure here and on an exception, so callers test for a negative
            // value.
            return ok ? (int)points : -1;
        }

        public static int GetFraPointCount(int DbHash, int measurement_id)
        {
            logger.ConditionalTrace("> GetMaxPointId {0}", measurement_id);

            // pointfra rows are tied to the measurement through their point row and that point's
            // part. Points without a pointfra row are not counted.
            string strSql = @"SELECT count(*) FROM pointfra as pf INNER JOIN point ON point.point_id = pf.point_id " +
                            string.Format(@"INNER JOIN measurementpart mp ON point.measurementpart_id = mp.measurementpart_id WHERE mp.measurement_id = {0}", measurement_id);

            var points = uint.MinValue;
            bool ok = false;
            try { ok = ExecuteScalar(DbHash, strSql, ref points); }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetMaxPointId");
                return -1;
            }

            logger.ConditionalTrace("< GetMaxPointId {0} np={1}", ok.ToString(), points);
            return ok ? (int)points : -1;
        }

        #region HighestPoints
        public static int GetHighestFraPoint(int DbHash, int measurement_id)
        {
            // Forwards to the inner reader, which returns -1 on failure.
            return GetHighestFraPointInner(DbHash, measurement_id);
        }

        static int GetHighestFraPointInner(int DbHash, int measurement_id)
        {
            logger.ConditionalTrace("> GetHighestFraPointInner {0}", measurement_id);

            // Returns the highest pointfra rowid for the measurement, not a point id.
            string strSql = @"SELECT max(pf.ROWID) FROM pointfra as pf INNER JOIN point ON point.point_id = pf.point_id " +
                            String.Format(@"INNER JOIN measurementpart mp ON point.measurementpart_id = mp.measurementpart_id WHERE mp.measurement_id = {0}", measurement_id);


            var points = UInt32.MinValue;
            bool ok = false;
            try { ok = ExecuteScalar(DbHash, strSql, ref points); }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetMaxPointId");
                return -1;
            }

            logger.ConditionalTrace("< GetHighestFraPointInner {0} np={1}", ok.ToString(), points);
            return ok ? (int)points : -1;
        }
        public static int GetHighestFraPointID(int DbHash, int measurement_id)
        {
            // Forwards to the inner reader, which returns -1 on failure.
            return GetHighestFraPointIDInner(DbHash, measurement_id);
        }

        static int GetHighestFraPointIDInner(int DbHash, int measurement_id)
        {
            logger.ConditionalTrace("> GetHighestFraPointIDInner {0}", measurement_id);

            // Returns the highest point_id that has a pointfra row in this measurement.
            string strSql = @"SELECT max(pf.point_id) FROM pointfra as pf INNER JOIN point ON point.point_id = pf.point_id " +
                            String.Format(@"INNER JOIN measurementpart mp ON point.measurementpart_id = mp.measurementpart_id WHERE mp.measurement_id = {0}", measurement_id);


            var points = UInt32.MinValue;
            bool ok = false;
            try { ok = ExecuteScalar(DbHash, strSql, ref points); }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetMaxPointId");
                return -1;
            }

            logger.ConditionalTrace("< GetHighestFraPointIDInner {0} np={1}", ok.ToString(), points);
            return ok ? (int)points : -1;
        }
        #endregion

        public static int GetMaxFraPointId(int DbHash, int measurement_id)
        {
            logger.ConditionalTrace("> GetMaxPointId {0}", measurement_id);

            // Same query and result as GetHighestFraPointIDInner, with -1 on failure.
            string strSql = @"SELECT max(pf.point_id) FROM pointfra as pf INNER JOIN point ON point.point_id = pf.point_id " +
                            String.Format(@"INNER JOIN measurementpart mp ON point.measurementpart_id = mp.measurementpart_id WHERE mp.measurement_id = {0}", measurement_id);

            var points = uint.MinValue;
            bool ok = false;
            try { ok = ExecuteScalar(DbHash, strSql, ref points); }
            catch (Exception e)
            {
                logger.Error(e, "Exception in GetMaxPointId");
                return -1;
            }

            logger.ConditionalTrace("< GetMaxPointId {0} np={1}", ok.ToString(), points);
            return ok ? (int)points : -1;
        }

        /// <summary>Gets the number of points in measurement part.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfPointsInMeasurementReduced(int DbHash, uint measurement, ref uint points, bool reducedSet = false)
        {
            logger.ConditionalTrace("> GetNumberOfPointsInMeasurement {0}", measurement);
            string strSql = "";
            // point_small is used only when asked for and when ExistsTable finds it. It carries
            // measurement_id itself, so no join through measurementpart is needed. Otherwise the
            // full point table is counted.
            if (reducedSet && ExistsTable("point_small", DbHash))
            {
                strSql = String.Format("SELECT count(*) FROM point_small WHERE measurement_id={0}", measurement);
            }
            else
            {
                strSql =
                    String.Format(
                        "SELECT count(*) FROM point AS np WHERE measurementpart_id IN (SELECT measurementpart_id FROM measurementpart WHERE measurement_id={0})",
                        measurement);
            }
            bool ok = ExecuteScalar(DbHash, strSql, ref points);

            logger.ConditionalTrace("< GetNumberOfPointsInMeasurement {0} np={1}", ok.ToString(), points);
            return ok;
        }
        #endregion

        #region part + channel

        /// <summary>Gets the number of points in measurement part.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfPointsInMeasurementPart(int DbHash, uint measurement, ref uint points)
        {
            logger.ConditionalTrace("> GetNumberOfPointsInMeasurementPart {0}", measurement);

            // Counts every row of measurementpart in the file.
            string strSql = "SELECT count(*) FROM measurementpart";
            bool ok = ExecuteScalar(DbHash, strSql, ref points);

            logger.ConditionalTrace("< GetNumberOfPointsInMeasurementPart {0} np={1}", ok.ToString(), points);
            return ok;
        }

        /// <summary>Gets the number of channels in the measurement.</summary>
        /// <returns>Return TRUE if success, FALSE if error.</returns>
        public static bool GetNumberOfChannelsInMeasurement(int DbHash, uint measurement, ref uint channels)
        {
            logger.ConditionalTrace("> GetNumberOfChannelsInMeasurement {0}", measurement);

            bool ok = false;
            // Preset to 1 so that every path reports at least one channel. A null connection
            // returns false with channels still 1.
            channels = 1;
            SQLiteConnection conn = GetConnection(DbHash);
            if (conn != null)
            {
                // The wexchannel column is read only from database version 7 on. Older files count
                // as single-channel and report success.
                int dbVersion = GetDatabaseVersion(conn);

                if (dbVersion >= 7)
                {
                    string strSql = String.Format(@"SELECT max(wexchannel) FROM measurementpart AS np WHERE measurementpart_id IN
                                                 (SELECT measurementpart_id FROM measurementpart WHERE measurement_id={0})", measurement);
                    ok = ExecuteScalar(DbHash, strSql, ref channels);
                    // Clamped so that a maximum of 0 still gives 1 channel.
                    channels = Math.Max(channels, 1);
                }
                else
                {
                    ok = true;
                }

                logger.ConditionalTrace("< GetNumberOfChannelsInMeasurement {0} np={1}", ok.ToString(), channels);
            }
            return ok;
        }
        #endregion

        #region MethodData

        /// <summary>Gets the method parameters.</summary>
        /// <param name="dBHash">The database Hash.</param>
        /// <param name="measurementId">The measuremnt id.</param> 
        /// <param name="parameters">The parameters to fill.</param>
        /// <returns>Return TRUE if success, FALSE if error or not found.</returns>
        public static bool GetMethodParameters(int dBHash, int measurementId, [In, Out, MarshalAs(UnmanagedType.LPArray)] MethodParameter[] parameters)
        {
            logger.ConditionalTrace("> GetMethodParameters");

            // The In/Out marshalling attributes let an interop caller receive the entries written
            // into its array.
            bool ok = true;
            try
            {
                SQLiteConnection conn = GetConnection(dBHash);
                string strSql = "SELECT name FROM sqlite_master WHERE type='table' AND name='method'";
                object result = RunQuery(conn, strSql);
                // Convert.ToString of a null result is an empty string, so a file without a method
                // table returns false before any row is read.
                if (Convert.ToString(result) != "method") return false;

                strSql =
                    String.Format(
                        "SELECT k, v FROM method WHERE measurement_id = {0}",
                        measurementId);

                // There is no ORDER BY, so rows fill the array in the order SQLite returns them.
                using (SQLiteCommand command = new SQLiteCommand(strSql, conn))
                {
                    int i = 0;
                    // Each key/value row fills the next slot of the caller's array in place. The
                    // array needs at least as many slots as the measurement has method rows.
                    // Otherwise the index error is caught and false is returned with the earlier
                    // slots already filled.
                    SQLiteDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // GetString throws on a NULL or non-text value, which also ends in the
                        // catch with false.
                        parameters[i] = new MethodParameter
                        {
                            Key = reader.GetString(0),
                            Value = reader.GetString(1)
                        };
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetMethodParameters");
                ok = false;
            }

            return ok;
        }
        #endregion
    }
}
