/*
 * Builds SQL text that reads the x, y and z columns of one measurement's points along with each
 * part's cycle, level and channel columns. The rows are narrowed by a DataPart mode and the
 * dSelect and dCycle numbers, and extra tables are joined only when a chosen column needs them.
 * Before a query uses the calculated, cycledata or harmonics tables, it calls the routines that
 * build them. For battery data, cycledata and batterydata are filled on the calculation connection
 * from raw charge and discharge points, picking up from the stored LastCalculatedUserCycle. The
 * methods share DbConnectionList, keyed by dBHash, which holds both connections and each
 * measurement's Finished and LastCalculatedUserCycle values.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using NLog;
using MathNet.Numerics.LinearAlgebra;

namespace CyvaLix
{
    public static partial class Database
    {
        /// <summary>
        /// Returns the query; xyz is two spaces unless GetDefaultColumns changes it. The selected
        /// columns are always s_x, s_y, s_z, then p.point_id when pointid is set, then cycle,
        /// level, usercycle, sequenceindex, sequencedepth, the mux and wex channels, then
        /// pf.point_id for FRA data, so a reader that uses column indexes sees them in that order.
        /// Fit and analysis queries replace the whole select and leave out the part columns.
        /// </summary>
        private static string QueryBuilder(int dBHash, int measurementId, int channelno, Column x, Column y, Column z, DataPart dPart, int dSelect, int dCycle, bool pointid, out string xyz, bool reducedset = false)
        {
            // The data meaning decides which real column GetColumnName returns for each Column
            // value, so the same Column can map to different SQL for different measurements.
            DataMeaningType dataMeaning = GetDataMeaning(dBHash, measurementId);
            int databaseVersion = GetDatabaseVersion(dBHash);

            xyz = "  ";

            // Defaults are resolved only when all three columns are Default; a mix of Default and
            // explicit columns is passed to GetColumnName unchanged.
            if (x == Column.Default && y == Column.Default && z == Column.Default)
                GetDefaultColumns(dBHash, measurementId, ref x, ref y, ref z, ref xyz);

            string s_x = GetColumnName(x, dataMeaning);
            string s_y = GetColumnName(y, dataMeaning);
            string s_z = GetColumnName(z, dataMeaning);

            string pointId_part = pointid ? ",p.point_id" : "";

            //dPart always set
            string part_part = ", part.cycle, part.level, part.usercycle, part.sequenceindex, part.sequencedepth ";
            // When the database has no mux or wex column, a constant 1 takes its place, so the
            // result has the same number and position of columns either way.
            part_part += CheckMuxChannel(dBHash, measurementId) ? ", part.muxchannel" : ", 1";
            part_part += CheckWexChannel(dBHash, measurementId) ? ", part.wexchannel" : ", 1";

            // Each flag is true when one of x, y or z needs that table, and the flags decide which
            // joins and table builds follow.
            bool b_fra = RequiresTable("pointfra", x, y, z);
            bool b_analog = RequiresTable("analog", x, y, z);
            bool b_expanded_status = RequiresTable("point_expanded_status", x, y, z);
            bool b_calc = RequiresTable("calculated", x, y, z);
            bool b_cycledata = RequiresTable("cycledata", x, y, z);
            bool b_pointdata = RequiresTable("pointdata", x, y, z);
            bool b_harmonics = RequiresTable("harmonics", x, y, z);
            bool b_fitData = RequiresTable("analysis_FitData", x, y, z);
            bool b_analysisData = RequiresTable("analysis_data", x, y, z);

            if (b_calc)
            {
                CreateCalculatedTable(dBHash, measurementId, dataMeaning);
            }
            // The energy query in CalculateCycleData joins the calculated table, so that table is
            // built before the cycle data is computed.
            if (b_cycledata)
            {
                CreateCalculatedTable(dBHash, measurementId, dataMeaning);
                CreateCycledataTable(dBHash, measurementId, dataMeaning);
            }
            if (b_harmonics)
            {
                CreateHarmonicsTable(dBHash, measurementId);
            }

            // The expanded status view replaces point as the main table but keeps the alias p, so
            // every later clause still refers to p.
            string s_maintable = b_expanded_status ? "point_expanded_status" : "point";

            // With a reduced set, only points that also appear in point_small pass the inner join.
            string s_smallSet = reducedset ? "INNER JOIN point_small ON point_small.point_id = p.point_id" : "";
            // The wex channel filter is added only when channelno is positive and the database
            // version is at least 7; otherwise points from all wex channels are returned. The
            // filter sits in the join's ON clause, not in a WHERE.
            string multiplexerchannel_str = channelno > 0 && databaseVersion >= 7 ? $"AND part.wexchannel={channelno}" : string.Empty;


            string db_string = string.Empty;
            string t_pointfra = b_fra ? ", pf.point_id " : "";

            // Base query; every branch below appends joins, a WHERE or a GROUP BY to this text,
            // except the fit and analysis branches, which overwrite it.
            db_string = $@"SELECT {s_x},{s_y},{s_z}{pointId_part}{part_part}{t_pointfra} FROM {s_maintable} AS p
INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id AND part.measurement_id={measurementId} {multiplexerchannel_str}
{s_smallSet}";

            //add extra stuff here, where required
            if (b_fra)
                db_string += " INNER JOIN pointfra AS pf ON p.point_id = pf.point_id";

            if (b_calc)
            {
                // Battery data is joined per measurement, so every point row carries the same
                // mass, density, area and rate values.
                db_string += " INNER JOIN batterydata AS bd ON part.measurement_id = bd.measurement_id";
                db_string += " INNER JOIN calculated AS calc ON p.point_id = calc.point_id";
            }

            if (b_harmonics)
            {
                // For oscillation data only the single point whose id is dSelect is kept.
                if(dPart == DataPart.OSC)
                    db_string += $" INNER JOIN harmonics AS har ON p.point_id = har.point_id WHERE p.point_id={dSelect}";
                else
                    db_string += " INNER JOIN harmonics AS har ON p.point_id = har.point_id";
            }

            if (b_analog)
            {
                // Two left joins turn the per-channel analog rows into the columns An1 and An2;
                // points with no analog value keep their row with nulls.
                db_string += @" LEFT JOIN --only ch1
                            (SELECT point_id, e AS An1 FROM analog WHERE channel = 1) AS c1
                          ON c1.point_id = p.point_id
                          LEFT JOIN --only ch2
                            (SELECT point_id, e AS An2 FROM analog WHERE channel = 2) AS c2
                          ON c2.point_id = p.point_id ";
            }

            // The branches from here on form an else-if chain, so cycledata, pointdata, fit and
            // analysis queries never get the DataPart range filters from the switch below.
            if (b_cycledata)
            {
                db_string += " INNER JOIN batterydata AS bd ON part.measurement_id = bd.measurement_id";
                if (dPart == DataPart.Cycle)
                {
                    // With DataPart.Cycle a single cycledata row for usercycle dCycle is returned.
                    // The other modes return one row per usercycle above 0, so cycle 0 never
                    // appears.
                    db_string += $" INNER JOIN cycledata AS cd ON cd.usercycle = {dCycle} GROUP BY cd.usercycle";
                }
                else
                {
                    //next line actually used for dPart == All, ByChannel and Level
                    db_string += " INNER JOIN cycledata AS cd ON cd.usercycle = part.usercycle AND cd.usercycle > 0 GROUP BY cd.usercycle";
                }
            }
            else if (b_pointdata)
            {
                // dCycle -3 selects the point with the largest point_id in the whole pointdata
                // table, -4 all points, and any other value the point dSelect.
                if (dCycle == -3)
                {
                    //only last point
                    db_string += " INNER JOIN pointdata AS pd ON p.point_id = pd.point_id WHERE pd.point_id = (SELECT MAX(point_id) FROM pointdata)";
                }
                else if (dCycle == -4)
                {
                    //all points
                    db_string += " INNER JOIN pointdata AS pd ON p.point_id = pd.point_id";
                }
                else
                {
                    //single point
                    db_string += $" INNER JOIN pointdata AS pd ON p.point_id = pd.point_id WHERE p.point_id={dSelect}";
                }
            }
            else if (b_fitData)
            {
                // A constant 0 stands in the point id position so the column count matches a
                // request with pointid set.
                string t_pointid = pointid ? ",0" : "";
                // Reads fit curves from the calcdb schema, filtered by the measurement's analyses
                // rather than by point or part.
                db_string = $@"SELECT {s_x},{s_y},{s_z}{t_pointid} FROM calcdb.analysis_FitData AS af
INNER JOIN calcdb.analysis AS a ON a.analysis_id = af.analysis_id
WHERE a.measurement_id = {measurementId}";

                // In Level mode dSelect is used as the analysis id, so only that one fit is
                // returned.
                if (dPart == DataPart.Level)
                {
                    db_string += $" AND af.analysis_id={dSelect}";
                }
                SQLiteConnection calcConn = GetCalcDBConnection(dBHash);
            }
            else if (b_analysisData)
            {
                string t_pointid = pointid ? ",0" : "";
                // The row number becomes x, the stored value cast to double becomes y and z is 0.
                // dCycle picks the key index: dCycle 2 gives k = 'Fit.Value[2]'.
                db_string = $@"SELECT ROW_NUMBER() OVER () as row_num,CAST(v as double),0{t_pointid} FROM calcdb.analysis_data ad
INNER JOIN calcdb.analysis AS a ON a.analysis_id = ad.analysis_id
WHERE a.measurement_id = {measurementId} AND k = 'Fit.Value[{dCycle}]'";

                SQLiteConnection calcConn = GetCalcDBConnection(dBHash);
            }
            else
            {
                // Only plain point queries reach this switch; its dSelect and dCycle values have a
                // different meaning for each part.
                switch (dPart)
                {
                    case DataPart.All:
                    case DataPart.ByChannel:
                        // A positive dSelect asks for the newest dSelect points; zero or less
                        // leaves the query without a WHERE, so all points are returned.
                        if (dSelect > 0)
                        {
                            uint row_first = 0, row_last = 0, row_first_small = 0;
                            GarteniaDatabaseInfo dbInfo = DbConnectionList[dBHash];
                            // Batch databases hold several measurements, so the first and last row
                            // ids of this measurement frame the window.
                            if (dbInfo.IsBatch)
                            {
                                GetFirstAndLastRowIdInternal(dBHash, measurementId, ref row_first, ref row_last, reducedset);
                                if (reducedset)
                                {
                                    // The row id dSelect rows from the end of this measurement's
                                    // point_small rows starts the reduced window; it is raised to
                                    // at least 1.
                                    ExecuteScalar(dBHash, $"SELECT rowid FROM point_small where measurement_id = {measurementId} order by point_small.rowid DESC LIMIT 1 OFFSET {dSelect}", ref row_first_small);
                                    row_first_small = Math.Max(1, row_first_small);
                                }
                            }
                            else
                            {
                                if (b_fra)
                                { //get the last fra point
                                    // For FRA data the window ends at the measurement's highest
                                    // FRA point, and the filter below uses pf.rowid.
                                    row_last = (uint)GetHighestFraPointInner(dBHash, measurementId);
                                }
                                else
                                {
                                    // Outside batch mode the window ends at the highest row id in
                                    // the whole point table, and row_first stays 0.
                                    ExecuteScalar(dBHash, "SELECT MAX(rowid) FROM point;", ref row_last);
                                    if (reducedset)
                                        ExecuteScalar(dBHash, $"SELECT rowid FROM point_small order by point_small.rowid DESC LIMIT 1 OFFSET {dSelect}", ref row_first_small);
                                }
                            }

                            // Example: row_last 1000 and dSelect 100 give offset 901, so rows 901
                            // to 1000 are read. With row_last 50 and dSelect 100 the offset is
                            // -49, Math.Max keeps row_first, and every row up to 50 is read.
                            int offset = reducedset ? (int)row_first_small : (int)row_last - dSelect + 1; //because it basicly should be the latest point - amount, but the rowid may be discontinuous at the start -> first discontinuous rowid must become the start.
                            // In batch mode row_first is the measurement's first row, so a window
                            // larger than the measurement is cut back to where the measurement
                            // starts.
                            row_first = (uint)Math.Max(offset, row_first);
                            if (b_fra)
                            {
                                db_string += $" WHERE pf.rowid>={row_first} AND pf.rowid<={row_last}";
                            }
                            else
                            {
                                db_string += $" WHERE p.rowid>={row_first} AND p.rowid<={row_last}";
                            }

                        }
                        break;
                    case DataPart.Level:
                        // Both -4 and -3 use GetMax over the whole measurementpart table, not over
                        // this measurement alone. Under -4 a level filter is added only for a
                        // positive dSelect.
                        if (dCycle == -4) //all cycles
                        {
                            string level_part = "";
                            if (dSelect > 0)
                                level_part = $" AND level={dSelect}";

                            //for each level only the last part
                            uint lastUserCycle = GetMax(dBHash, "usercycle");
                            db_string += $" WHERE usercycle={lastUserCycle}{level_part}";

                        }
                        else if (dCycle == -3) //last cycle
                        {
                            // Both maxima are taken separately, so the pair may name a level that
                            // the last user cycle never reached.
                            uint lastUserCycle = GetMax(dBHash, "usercycle");
                            uint lastLevel = GetMax(dBHash, "level");
                            db_string += $" WHERE usercycle={lastUserCycle} AND level={lastLevel}";
                        }
                        else if (dCycle == -2) //last level
                        {
                            // Restricts to level dSelect across all cycles. The two statements
                            // below edit and wrap the text as built so far, so any change to the
                            // SELECT column list or its spacing changes what the Replace matches.
                            db_string += $" WHERE level={dSelect}";
                            //for each cycle only the last measuring
                            db_string = db_string.Replace(s_z + pointId_part + part_part + t_pointfra + " FROM", s_z + pointId_part + part_part + t_pointfra + ",p.measurementpart_id FROM");
                            // The inner query lists newest points first and the outer one groups
                            // by measurementpart_id, aiming at one row per part.
                            db_string = "SELECT * FROM (" + db_string + " ORDER BY p.point_id DESC) GROUP BY measurementpart_id";
                        }
                        else if (dCycle == -1) //all complete levels
                        {
                            // All points of level dSelect are grouped by part, so the query yields
                            // one row per measurement part.
                            db_string += $" WHERE level={dSelect} GROUP BY p.measurementpart_id";
                        }
                        else if (dCycle >= 0) //actual case
                        {
                            string level_part = "";
                            // Here dSelect 0 still filters, unlike the modes above: dCycle 3 and
                            // dSelect 0 give WHERE usercycle=3 AND level=0, while dSelect -1 drops
                            // the level filter.
                            if (dSelect >= 0)
                                level_part = $" AND level={dSelect}";
                            db_string += $" WHERE usercycle={dCycle}{level_part}";
                        }
                        break;
                    case DataPart.Cycle:
                        // A dCycle of 0 or more picks that user cycle and -3 picks the highest
                        // user cycle in measurementpart; other negative values add no cycle
                        // filter.
                        if (dCycle >= 0)
                        {
                            db_string += $" WHERE usercycle={dCycle}";
                        }
                        else if (dCycle == -3)
                        {
                            //last cycle
                            uint lastCycle = GetMax(dBHash, "usercycle");
                            db_string += $" WHERE usercycle={lastCycle}";
                        }
                        if (dSelect > 0)
                        {
                            db_string += $" AND level={dSelect}";
                        }
                        break;
                    case DataPart.CH:
                        // GetChargeParts returns a comma-separated list of measurement part ids
                        // for dCycle, which goes straight into the IN list; DCH below does the
                        // same with discharge parts.
                        string ch_parts = GetChargeParts(dBHash, dCycle);
                        db_string += $" WHERE p.measurementpart_id IN ({ch_parts})";
                        // -1 gives one row per charge part, and -2 wraps the query the same way as
                        // the Level -2 case above.
                        if (dCycle == -1)
                        {
                            db_string += " GROUP BY p.measurementpart_id";
                        }
                        else if (dCycle == -2)
                        {
                            //for each cycle only the last measuring
                            db_string = db_string.Replace(s_z + pointId_part + part_part + t_pointfra + " FROM", s_z + pointId_part + part_part + t_pointfra + ",p.measurementpart_id FROM");
                            db_string = "SELECT * FROM (" + db_string + " ORDER BY p.point_id DESC) GROUP BY measurementpart_id";
                        }
                        break;
                    case DataPart.DCH:
                        string dch_parts = GetDischargeParts(dBHash, dCycle);
                        db_string += $" WHERE p.measurementpart_id IN ({dch_parts})";
                        if (dCycle == -1)
                        {
                            db_string += " GROUP BY p.measurementpart_id";
                        }
                        else if (dCycle == -2)
                        {
                            //for each cycle only the last measuring
                            db_string = db_string.Replace(s_z + pointId_part + part_part + t_pointfra + " FROM", s_z + pointId_part + part_part + t_pointfra + ",p.measurementpart_id FROM");
                            db_string = "SELECT * FROM (" + db_string + " ORDER BY p.point_id DESC) GROUP BY measurementpart_id";
                        }
                        break;
                }
            }

            // The fit and analysis queries have no table with the alias p, so ordering by
            // p.point_id is appended only to the point queries; wrapped point queries order by
            // measurementpart_id instead.
            if (!(b_fitData || b_analysisData)) //because otherwise it can't compile the query, can't debug why
                db_string += db_string.StartsWith("SELECT * FROM (") ? " ORDER BY measurementpart_id" : " ORDER BY p.point_id";
            return db_string;
        }

        /// <summary>
        /// Takes the maximum of the named column over every measurement in measurementpart. The
        /// name is put into the SQL as it is, and res stays 0 unless ExecuteScalar sets it.
        /// </summary>
        private static uint GetMax(int dBHash, string column)
        {
            uint res = 0;
            ExecuteScalar(dBHash, $"SELECT MAX({column}) FROM measurementpart", ref res);
            return res;
        }

        /// <summary>
        /// Finds the highest point id within the measurement's highest measurementpart_id, that is,
        /// the last part recorded for it.
        /// </summary>
        private static uint GetLastPointOfMeasurement(int dBHash, int measurement_id)
        {
            uint res = 0;
            ExecuteScalar(dBHash, $"SELECT MAX(point_id) FROM point WHERE measurementpart_id=(SELECT MAX(measurementpart_id) FROM measurementpart WHERE measurement_id={measurement_id})", ref res);
            return res;
        }

        private static uint GetLastUsercycleOfMeasurement(int dBHash, int measurement_id)
        {
            uint res = 0;
            ExecuteScalar(dBHash, $"SELECT MAX(usercycle) FROM measurementpart WHERE measurement_id={measurement_id}", ref res);
            return res;
        }

        /// <summary>
        /// Uses the cycle column, not usercycle, which the cycledata code groups by.
        /// </summary>
        public static uint GetMaxCycle(int dbHash, int measurement_id)
        {
            uint res = 0;
            ExecuteScalar(dbHash, $"SELECT MAX(cycle) FROM measurementpart WHERE measurement_id={measurement_id}", ref res);
            return res;
        }

        /// <summary>
        /// Wex channels are reported only when more than one distinct value exists; otherwise the
        /// mux column, when present, is reported with however many values it has, even one or none.
        /// With neither column, or after an exception, the result is channel 0 of type None.
        /// </summary>
        public static ChannelData GetUsedChannels(int dbHash, int measurement_id)
        {
            List<int> empty = new List<int> { 0 };

            try
            {
                // WEX
                const string wExCheckQuery = "SELECT 1 FROM pragma_table_info('measurementpart') WHERE name='wexchannel'";
                if (RunQuery(GetConnection(dbHash), wExCheckQuery) != null)
                {
                    List<int> wexChannels = new List<int>();
                    string wexquery = $"SELECT DISTINCT wexchannel FROM measurementpart WHERE measurement_id={measurement_id}";

                    RunQueryReader(GetConnection(dbHash), wexquery, reader =>
                    {
                        while (reader.Read())
                        {
                            wexChannels.Add(reader.GetInt32(0));
                        }
                    });

                    if (wexChannels.Count > 1)
                    {
                        return new ChannelData
                        {
                            UsedChannel = wexChannels.ToArray(),
                            ChannelType = ChannelType.Wex
                        };
                    }
                }

                // MUX
                const string muxCheckQuery = "SELECT 1 FROM pragma_table_info('measurementpart') WHERE name='muxchannel'";
                if (RunQuery(GetConnection(dbHash), muxCheckQuery) != null)
                {
                    List<int> muxChannels = new List<int>();
                    string muxquery = $"SELECT DISTINCT muxchannel FROM measurementpart WHERE measurement_id={measurement_id}";

                    RunQueryReader(GetConnection(dbHash), muxquery, reader =>
                    {
                        while (reader.Read())
                        {
                            muxChannels.Add(reader.GetInt32(0));
                        }
                    });

                    return new ChannelData
                    {
                        UsedChannel = muxChannels.ToArray(),
                        ChannelType = ChannelType.Mux
                    };
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetUsedWexChannels");
            }

            return new ChannelData
            {
                UsedChannel = empty.ToArray(),
                ChannelType = ChannelType.None
            };
        }

        /// <summary>
        /// Returns the largest analysis_row among this measurement's fit rows, or 0 when it has no
        /// fitting analysis, the value is null, or an exception is logged.
        /// </summary>
        public static uint GetPointsPerFit(int dbHash, int measurement_id)
        {
            uint res = 0;
            try
            {
                if (!HasFittingAnalysisInner(dbHash, measurement_id))
                    return 0;

                string qry = "SELECT max(analysis_row) FROM analysis_FitData AS af INNER JOIN analysis AS a ON a.analysis_id = af.analysis_id " +
                    $"WHERE a.measurement_id={measurement_id}";
                object o = RunQuery(GetCalcDBConnection(dbHash), qry);
                if (o != null && o != DBNull.Value)
                {
                    res = Convert.ToUInt32(o);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in GetPointsPerFit");
            }
            return res;
        }

        /// <summary>
        /// Counts all fit rows of the measurement's analyses. Exceptions are not caught here and
        /// pass to the caller.
        /// </summary>
        public static uint GetFitDataLength(int dbHash, int measurement_id)
        {
            uint res = 0;

            string qry = "SELECT COUNT(*) FROM analysis_FitData AS af INNER JOIN analysis AS a ON a.analysis_id = af.analysis_id " +
                $"WHERE a.measurement_id={measurement_id}";
            object o = RunQuery(GetCalcDBConnection(dbHash), qry);
            if (o != null)
            {
                res = Convert.ToUInt32(o);
            }

            return res;
        }

        /// <summary>
        /// Builds or tops up cycle data on the calculation connection. If either table is missing,
        /// both are created and all cycles from 0 are computed; otherwise only cycles after
        /// LastCalculatedUserCycle are. Nothing happens unless both connections exist.
        /// </summary>
        private static void CreateCycledataTable(int dbHash, int measurementId, DataMeaningType dataMeaning)
        {
            logger.ConditionalTrace("> CreateCycledataTable");
            try
            {
                SQLiteConnection conn = DbConnectionList[dbHash]?.DBConnection;
                SQLiteConnection writeConn = DbConnectionList[dbHash]?.DBConnectionCalc;
                if (conn != null && writeConn != null)
                {
                    // Called before the cycle calculation, which reads the measurement's Finished
                    // flag.
                    CheckIfFinshed(dbHash, measurementId);
                    uint lastUserCycle = GetLastUsercycleOfMeasurement(dbHash, measurementId);

                    if (!ExistsTable("cycledata", writeConn) || !ExistsTable("batterydata", writeConn))
                    {
                        CreateNewCycleDataTable(writeConn);
                        DbConnectionList[dbHash].Measurement[measurementId].LastCalculatedUserCycle = CalculateCycleData(dbHash, measurementId, 0, lastUserCycle, dataMeaning);
                    }
                    else
                    {
                        int lastCalcedUserCycle = DbConnectionList[dbHash].Measurement[measurementId].LastCalculatedUserCycle;
                        // Example: last user cycle 10 and 7 already calculated means cycles 8 to
                        // 10 are computed; with 10 already calculated nothing runs.
                        if (lastUserCycle > lastCalcedUserCycle)
                        {
                            DbConnectionList[dbHash].Measurement[measurementId].LastCalculatedUserCycle = CalculateCycleData(dbHash, measurementId, lastCalcedUserCycle + 1, lastUserCycle, dataMeaning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in CreateCycledataTable");
            }
            logger.ConditionalTrace("< CreateCycledataTable");
        }

        /// <summary>
        /// Both statements use IF NOT EXISTS, so running this on a database that already has one of
        /// the tables leaves that table and its rows in place. The primary keys allow one row per
        /// measurement and user cycle, and one batterydata row per measurement.
        /// </summary>
        private static void CreateNewCycleDataTable(SQLiteConnection conn)
        {
            logger.ConditionalTrace("> CreateNewCycleDataTable");
            string tableSql = @"CREATE TABLE IF NOT EXISTS cycledata(
measurement_id INTEGER,
usercycle INTEGER,
Uc REAL,
Ud REAL,
Qc REAL,
Qd REAL,
U REAL,
Cc REAL,
Cd REAL,
PointIdC0 INTEGER,
PointIdC1 INTEGER,
Qc0 REAL,
Qc1 REAL,
PointIdD0 INTEGER,
PointIdD1 INTEGER,
Qd0 REAL,
Qd1 REAL,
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
            using (SQLiteCommand createTableCommand = new SQLiteCommand(tableSql, conn))
            {
                createTableCommand.ExecuteNonQuery();
            }
            logger.ConditionalTrace("< CreateNewCycleDataTable");
        }

        /// <summary>
        /// Computes per-cycle charge, discharge and energy values from startUserCycle on and writes
        /// them with FillCycleDataTable. It returns the highest user cycle written, which the
        /// caller stores as LastCalculatedUserCycle.
        /// </summary>
        private static int CalculateCycleData(int dbHash, int measurementId, int startUserCycle, uint lastUserCycle, DataMeaningType dataMeaning)
        {
            logger.ConditionalTrace("> CalculateCycleData start at usercycle {0} till {1}", startUserCycle, lastUserCycle);
            // Battery data is inserted only on a full run from cycle 0; incremental runs leave the
            // stored row as it is.
            if (startUserCycle == 0)
            {
                FillBatteryDataTable(dbHash, measurementId, false);
            }
            bool isFinished = DbConnectionList[dbHash].Measurement[measurementId].Finished;
            // While a measurement is still running its last cycle is incomplete: start 5 and last
            // 5 return 4, so the next call tries cycle 5 again.
            if (!isFinished && startUserCycle == lastUserCycle)
            {
                logger.ConditionalTrace("< CalculateCycleData {0}", startUserCycle - 1);
                return startUserCycle - 1;
            }

            // Example: start 3, last 8 and not finished give usercycle >= 3 AND usercycle < 8,
            // which leaves out the running cycle; once finished, every cycle from 3 on is
            // included.
            string sqlParam = $"AND part.usercycle >= {startUserCycle}";
            if (!isFinished && startUserCycle < lastUserCycle)
                sqlParam += $" AND part.usercycle < {lastUserCycle}";

            SQLiteConnection conn = DbConnectionList[dbHash]?.DBConnection;
            // The potential column name depends on the data meaning, the same way the column names
            // in QueryBuilder do.
            string potential = GetE(dataMeaning);

            // Keyed by user cycle; each of the five queries below fills its own fields, and
            // whichever query first sees a cycle creates its entry.
            Dictionary<int, CycleData> dic = new Dictionary<int, CycleData>();

            // c0,c1
            string straight_chargeparts = GetChargeParts(dbHash, -1);
            if (straight_chargeparts.Length > 0)
            {
                string q_firstmeas = $@"SELECT usercycle, q, p.point_id, {potential} FROM point AS p
                                INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id
                                WHERE p.measurementpart_id IN ({straight_chargeparts}) {sqlParam} GROUP BY part.usercycle";

                using (SQLiteCommand chargeCommand = new SQLiteCommand(q_firstmeas, conn))
                {
                    using (SQLiteDataReader reader = chargeCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int usercycle = reader.GetInt32(0);
                            double q0 = reader.GetDouble(1);
                            int p0 = reader.GetInt32(2);
                            double e0 = reader.GetDouble(3);

                            if (dic.ContainsKey(usercycle))
                            {
                                dic[usercycle].Qc0 = q0;
                                dic[usercycle].Ec0 = e0;
                                dic[usercycle].Pointid_c0 = p0;
                            }
                            else
                            {
                                dic[usercycle] = new CycleData { Qc0 = q0, Pointid_c0 = p0, Ec0 = e0 };
                            }
                        }
                    }
                }
            }
            // c0,c1
            string revert_chargeparts = GetChargeParts(dbHash, -2);
            if (revert_chargeparts.Length > 0)
            {
                string revert_charge = $@"SELECT usercycle, q, point_id, potential FROM (SELECT usercycle, q, p.measurementpart_id, p.point_id, {potential} AS potential FROM point AS p
                                INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id
                                WHERE p.measurementpart_id IN ({revert_chargeparts}) {sqlParam} ORDER BY p.point_id DESC)
                                GROUP BY usercycle";

                using (SQLiteCommand chargeCommand = new SQLiteCommand(revert_charge, conn))
                {
                    using (SQLiteDataReader reader = chargeCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int usercycle = reader.GetInt32(0);
                            double q = reader.GetDouble(1);
                            int p = reader.GetInt32(2);
                            double e = reader.GetDouble(3);

                            if (dic.ContainsKey(usercycle))
                            {
                                dic[usercycle].Qc1 = q;
                                dic[usercycle].Ec1 = e;
                                dic[usercycle].Pointid_c1 = p;
                            }
                            else
                            {
                                dic[usercycle] = new CycleData { Qc1 = q, Pointid_c1 = p, Ec1 = e };
                            }
                        }
                    }
                }
            }
            // d0,d1
            string straight_dischargeparts = GetDischargeParts(dbHash, -1);
            if (straight_dischargeparts.Length > 0)
            {
                string q_firstmeas = $@"SELECT usercycle, q, p.point_id, {potential} FROM point AS p
                                INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id
                                WHERE p.measurementpart_id IN ({straight_dischargeparts}) {sqlParam} GROUP BY usercycle";

                using (SQLiteCommand dischargeCommand = new SQLiteCommand(q_firstmeas, conn))
                {
                    using (SQLiteDataReader reader = dischargeCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int usercycle = reader.GetInt32(0);
                            double q0 = reader.GetDouble(1);
                            int p0 = reader.GetInt32(2);
                            double e0 = reader.GetDouble(3);

                            if (dic.ContainsKey(usercycle))
                            {
                                dic[usercycle].Qd0 = q0;
                                dic[usercycle].Ed0 = e0;
                                dic[usercycle].Pointid_d0 = p0;
                            }
                            else
                            {
                                dic[usercycle] = new CycleData { Qd0 = q0, Pointid_d0 = p0, Ed0 = e0 };
                            }
                        }
                    }
                }
            }

            // d0,d1
            string revert_dischargeparts = GetDischargeParts(dbHash, -2);
            if (revert_dischargeparts.Length > 0)
            {
                string revert_discharge = $@"SELECT usercycle, q, point_id, potential FROM (SELECT usercycle, q, p.measurementpart_id, p.point_id, {potential} AS potential FROM point AS p
                                INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id
                                WHERE p.measurementpart_id IN ({revert_dischargeparts}) {sqlParam} ORDER BY p.point_id DESC)
                                GROUP BY usercycle";

                using (SQLiteCommand dischargeCommand = new SQLiteCommand(revert_discharge, conn))
                {
                    using (SQLiteDataReader reader = dischargeCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int usercycle = reader.GetInt32(0);
                            double q = reader.GetDouble(1);
                            int p = reader.GetInt32(2);
                            double e = reader.GetDouble(3);

                            if (dic.ContainsKey(usercycle))
                            {
                                dic[usercycle].Qd1 = q;
                                dic[usercycle].Ed1 = e;
                                dic[usercycle].Pointid_d1 = p;
                            }
                            else
                            {
                                dic[usercycle] = new CycleData { Qd1 = q, Pointid_d1 = p, Ed1 = e };
                            }
                        }
                    }
                }
            }

            // Energy
            string energypart = $@"SELECT usercycle, SUM(U) as energy FROM (
                            SELECT part.usercycle as usercycle, calc.energy as U FROM point p
                            INNER JOIN measurementpart AS part ON p.measurementpart_id = part.measurementpart_id AND part.measurement_id={measurementId} {sqlParam}
                            INNER JOIN calculated AS calc ON p.point_id = calc.point_id
                            ORDER BY p.point_id DESC)
                            GROUP BY usercycle";

            // Sums calc.energy over every point of each user cycle of this measurement, charge and
            // discharge alike, and stores the sum in U; unlike the queries above it filters by
            // measurement_id directly.
            using (SQLiteCommand energyCommand = new SQLiteCommand(energypart, conn))
            {
                using (SQLiteDataReader reader = energyCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int usercycle = reader.GetInt32(0);
                        double energy = reader.GetDouble(1);

                        if (dic.ContainsKey(usercycle))
                        {
                            dic[usercycle].U = energy;
                        }
                        else
                        {
                            dic[usercycle] = new CycleData { U = energy };
                        }
                    }
                }
            }

            // All cycles collected in this call are written in one go.
            FillCycleDataTable(dbHash, dic, measurementId);

            // With no rows in dic, Max on the empty key collection throws
            // InvalidOperationException; the exception is logged in CreateCycledataTable and
            // LastCalculatedUserCycle keeps its old value.
            int maxCyle = dic.Keys.Max();

            logger.ConditionalTrace("< CalculateCycleData {0}", maxCyle);
            return maxCyle;
        }

        /// <summary>
        /// Without reset, a batterydata row is inserted only when the measurement has none; with
        /// reset, the existing row is updated. Returns true only when exactly one row was written.
        /// </summary>
        private static bool FillBatteryDataTable(int dbHash, int measurementId, bool reset)
        {
            logger.ConditionalTrace("> FillBatteryDataTable reset={0}", reset);
            bool changed = false;
            try
            {
                //1. get battery data info from the method table
                bool write = false;
                // write becomes true when a row already exists, and then nothing below runs and
                // the method returns false.
                if (!reset)
                {
                    uint dbexists = 0;
                    string checkquery = $"SELECT count(*) FROM batterydata WHERE measurement_id={measurementId}";
                    if (ExecuteScalar(dbHash, checkquery, ref dbexists) && dbexists != 0)
                    {
                        write = true;
                    }
                }

                if (!write)
                {
                    double activeMass = 0;
                    double density = 0;
                    double area = 0;
                    double crate = 0;
                    // Without a BCcontrol entry in the method table, all four values stay 0 and a
                    // row of zeros is still written.
                    bool hasBC = false;
                    uint hasBCcontrol = 0;
                    string bcQuery = $"SELECT count(*) FROM method WHERE k='BCcontrol' AND measurement_id={measurementId}";
                    if (ExecuteScalar(dbHash, bcQuery, ref hasBCcontrol) && hasBCcontrol != 0)
                    {
                        hasBC = true;
                    }

                    if (hasBC)
                    {
                        SQLiteConnection conn = DbConnectionList[dbHash]?.DBConnection;

                        string maval = GetMethodParam(conn, measurementId, "BCcontrol.ActiveMassUnit");
                        string work = GetMethodParam(conn, measurementId, "BCcontrol.ActiveMass");
                        // A value that cannot be parsed throws FormatException, which is logged
                        // below, and no row is written. Example: ActiveMass 500 with unit "2"
                        // becomes 0.5, with unit "0" 500000, and any other unit leaves 500.
                        activeMass = Convert.ToDouble(work);
                        switch (maval)
                        {
                            case "2":
                                activeMass = activeMass / 1000;
                                break;
                            case "0":
                                activeMass = activeMass * 1000;
                                break;
                            default:
                                break;
                        }

                        string dval = GetMethodParam(conn, measurementId, "BCcontrol.DensityUnit");
                        string dwork = GetMethodParam(conn, measurementId, "BCcontrol.Density");
                        density = Convert.ToDouble(dwork);
                        // Density unit "2" divides by 1000 and "0" multiplies by 1000000, so 2
                        // with unit "0" becomes 2000000.
                        switch (dval)
                        {
                            case "2":
                                density = density / 1000;
                                break;
                            case "0":
                                density = density * 1000000;
                                break;
                            default:
                                break;
                        }

                        string aval = GetMethodParam(conn, measurementId, "BCcontrol.AreaUnit");
                        string awork = GetMethodParam(conn, measurementId, "BCcontrol.Area");
                        area = Convert.ToDouble(awork);
                        // Area unit "2" divides by 100 and "0" multiplies by 10000, so 3 with unit
                        // "2" becomes 0.03.
                        switch (aval)
                        {
                            case "2":
                                area = area / 100;
                                break;
                            case "0":
                                area = area * 10000;
                                break;
                            default:
                                break;
                        }

                        string cval = GetMethodParam(conn, measurementId, "BCcontrol.CrateUnit");
                        string cwork = GetMethodParam(conn, measurementId, "BCcontrol.Crate");
                        crate = Convert.ToDouble(cwork);
                        // Units "3" and "0" both divide by 3600 and "2" by 1000: 7200 with unit
                        // "3" becomes 2.
                        switch (cval)
                        {
                            case "3":
                                crate = crate / 3600;
                                break;
                            case "2":
                                crate = crate / 1000;
                                break;
                            case "0":
                                crate = crate / 3600;
                                break;
                            default:
                                break;
                        }
                    }

                    //2. fill the batterdata table
                    SQLiteConnection writeConn = DbConnectionList[dbHash]?.DBConnectionCalc;

                    string execString = "";
                    if (reset)
                    {
                        // An update finds no row if the measurement was never inserted, and the
                        // method then returns false.
                        execString = "UPDATE batterydata SET activemass=@m,density=@d,area=@a,crate=@c WHERE measurement_id=@mi";
                    }
                    else
                    {
                        // Because measurement_id is the primary key, an existing row makes the
                        // insert affect 0 rows, and the stored values are kept.
                        execString = "INSERT OR IGNORE INTO batterydata (measurement_id,activemass,density,area,crate) VALUES (@mi,@m,@d,@a,@c)";
                    }

                    using (SQLiteCommand activeMassCommand = new SQLiteCommand(execString, writeConn))
                    {
                        activeMassCommand.Parameters.Add("@mi", DbType.Int32).Value = measurementId;
                        activeMassCommand.Parameters.Add("@m", DbType.Double).Value = activeMass;
                        activeMassCommand.Parameters.Add("@d", DbType.Double).Value = density;
                        activeMassCommand.Parameters.Add("@a", DbType.Double).Value = area;
                        activeMassCommand.Parameters.Add("@c", DbType.Double).Value = crate;

                        int rows = activeMassCommand.ExecuteNonQuery();
                        if (rows == 1)
                        {
                            changed = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Exception in FillBatteryDataTable");
            }

            logger.ConditionalTrace("< FillBatteryDataTable {0}", changed);
            return changed;
        }
    }
}
