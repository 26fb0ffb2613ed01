/*
 * Builds and reads a cache of power and energy per measurement point. RetrieveData first calls
 * CreateEnergyTable, which appends rows to the `calculated` table in the calculation database for
 * every point newer than those already stored. RetrieveData then reads, per measurement part, the
 * cached rows after the last point the data container already holds and appends them as the Energy
 * and Power columns. Points belonging to tasks whose mode is "OCP" are stored with zero power and
 * energy. Energy per point is power times the time since the previous point read.
 */
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UtilityClasses;
using NLog;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading;

namespace Entities.MeasurementData.DataHandlers.QueryProcessors;

/// <summary>
/// Query processor that fills the Energy and Power columns of a measurement's data container from
/// the `calculated` cache table.
/// </summary>
internal class EnergyQueryProcessor : IQueryProcessor
{
    protected static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Returns true when the cache table was extended or when any measurement part gained new rows.
    /// The cache must be refreshed before reading, so CreateEnergyTable runs first.
    /// </summary>
    public bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default)
    {
        #region create energy table
        // The flag from the cache refresh seeds the result, so a refresh alone makes the call
        // report a change.
        var result = CreateEnergyTable(measurement);

        #endregion
        
        // Only the measurement parts selected by the request are read.
        var measurementPartIDList = measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs(request);
        var energyList = new Dictionary<int, List<double>>();
        var powerList = new Dictionary<int, List<double>>();
        var lastPointIDList = new Dictionary<int, int>();
        foreach (var id in measurementPartIDList)
        {
            // get the last point for energy data list
            var lastPointEnergy = measurement.DataContainer.GetLastMeasurementPointID(new ColumnInfo(ColumnID.Energy), id);
            // lastPoint starts at the point already held, so a part with no new rows keeps that
            // value and does not count as changed.
            var lastPoint = lastPointEnergy;
            
            var sqlQuery = "SELECT power, energy, point_id FROM calculated " +
                                  $"WHERE measurementpart_id = {id} AND point_id > {lastPoint} ORDER BY point_id";
            var powerPartList = new List<double>();
            var energyPartList = new List<double>();
            measurement.CalcDatabaseConnection.RunQueryReader(sqlQuery, reader =>
            {
                while (reader.Read())
                {
                    powerPartList.Add(Utility.ConvertObjectToDouble(reader.GetValue(0)));
                    energyPartList.Add(Utility.ConvertObjectToDouble(reader.GetValue(1)));
                    lastPoint = Utility.ConvertObjectToInt(reader.GetValue(2));
                    // When cancellation is requested, reading stops, but the rows read so far are
                    // still stored below.
                    if (token.IsCancellationRequested)
                        return;
                }
            });
            // Unlike the impedance processors, a part is added even when it has no new rows.
            powerList.Add(id, powerPartList);
            energyList.Add(id, energyPartList);
            lastPointIDList.Add(id, lastPoint);
            // For example, if the container held up to point 120 and rows up to 135 were read,
            // then 135 != 120 and the result becomes true.
            result |= lastPoint != lastPointEnergy;
        }
        // Energy and Power share one last-point dictionary, because both come from the same rows.
        measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Energy), energyList, lastPointIDList);
        measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Power), powerList, lastPointIDList);
        return result;
    }

    /// <summary>
    /// Fills the `calculated` table with power and energy for every point after the highest point
    /// already cached, and returns true when rows were computed. It returns false only when the
    /// table exists and its highest cached point is at least measurement.MaxPoint. A table without
    /// a measurementpart_id column is dropped and rebuilt from the first point.
    /// </summary>
    private static bool CreateEnergyTable(Measurement measurement)
    {
        // Get number of tasks
        var sqlQuery = @$"SELECT v FROM method " +
                              $"WHERE k = 'Tasks' AND measurement_id = {measurement.MeasurementInfo.MeasurementID}";
        // When the task count is missing or NULL, it stays 0, so no task is treated as OCP.
        var numberOfTasks = 0;
        var resultObj = measurement.RunQuery(sqlQuery);
        if (resultObj is not null && resultObj != DBNull.Value)
            numberOfTasks = Convert.ToInt32(resultObj);

        var ocpTasks = new List<int>();
        // Task modes are stored under keys indexed from 1, as in 'Tasks.Mode[1]'.
        for (var t = 1; t <= numberOfTasks; t++)
        {
            sqlQuery = @$"SELECT v FROM method " +
                       $"WHERE k = 'Tasks.Mode[{t}]' AND measurement_id = {measurement.MeasurementInfo.MeasurementID}";
            var modeType = measurement.RunQuery(sqlQuery);
            if (modeType is not null && modeType != DBNull.Value)
            {
                // Every measurement part the lookup table returns for an OCP task is later written
                // with zero power and energy.
                if (Convert.ToString(modeType) == "OCP")
                    ocpTasks.AddRange(measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs(null, [t]));
            }
        }

        var maxPoint = 0;
        var deleteCalculated = true;
        // An existing table without the measurementpart_id column cannot be filtered by part, so
        // it is dropped and recreated below.
        try
        {
            if (measurement.CalcDatabaseConnection.CheckTable("calculated"))
            {
                var columnObj = measurement.CalcDatabaseConnection.RunQuery(
                    "SELECT COUNT(*) FROM pragma_table_info('calculated') WHERE name='measurementpart_id'");
                if (columnObj is not null && columnObj != DBNull.Value)
                    deleteCalculated = Convert.ToInt32(columnObj) <= 0;

                if (deleteCalculated)
                    measurement.CalcDatabaseConnection.RunNonQuery("DROP TABLE calculated");
            }
        }
        catch (Exception e)
        {
            // A failure here is only logged, and creation or append continues below.
            _logger.Error(e, "Failed to get max pointID");
        }

        var measurementPartIDList = measurement.DataContainer.MeasurementPointIDLookUpTable.GetAllIDs();
        // The smallest and largest part IDs limit both the max-point lookup and the point query.
        // With no parts, both limits are 0.
        var countNumberOfMeasurementParts = measurementPartIDList.Count > 0 ? measurementPartIDList.Min() : 0;
        var countNumberOfMeasurementPartsMax = measurementPartIDList.Count > 0 ? measurementPartIDList.Max() : 0;
        if (!measurement.CalcDatabaseConnection.CheckTable("calculated"))
        {
            try
            {
                var createTable =
                    "CREATE TABLE IF NOT EXISTS calculated (point_id INTEGER, measurementpart_id INTEGER, power REAL, energy REAL)";
                measurement.CalcDatabaseConnection.RunNonQuery(createTable);
                // Index on measurementpart_id, the column RetrieveData filters on for each part.
                createTable = "CREATE INDEX Idx_calculated_measurementpart_id ON calculated (measurementpart_id)";
                measurement.CalcDatabaseConnection.RunNonQuery(createTable);
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to create calculated table");
            }
        }
        else
        {
            try
            {
                // The highest cached point within the part range becomes the start for the append.
                // If the table is empty or the query fails, maxPoint stays 0 and every point is
                // computed.
                var sql =
                    $"SELECT max(point_id) FROM calculated WHERE measurementpart_id >= {countNumberOfMeasurementParts} AND measurementpart_id <= {countNumberOfMeasurementPartsMax}";
                var obj = measurement.CalcDatabaseConnection.RunQuery(sql);
                if (obj is not null && obj != DBNull.Value)
                    maxPoint = Convert.ToInt32(obj);
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to get max pointID");
            }

            // Nothing newer than the cache exists, so no rows are written.
            if (measurement.MaxPoint <= maxPoint)
                return false;
        }

        var prevT = (double)0;
        // To continue an append, the time of the last cached point is the baseline for the first
        // new deltaT. Otherwise prevT is 0, so the first point's energy is power times its own t.
        if (maxPoint > 1)
        {
            var queryPrevT = "SELECT t FROM point WHERE point_id=" + maxPoint + "";
            var tobj = measurement.RunQuery(queryPrevT);
            if (tobj is not null && DBNull.Value != tobj)
                prevT = Convert.ToDouble(tobj);
        }

        // The potential and current come from whichever point columns MeasurementInfo names,
        // mapped to x, y or z by DataColumnToString.
        var sqlQuery2 = "SELECT point_id, t, " +
                        $"{DataColumnToString(measurement.MeasurementInfo.GetPotentialColumn())}, " +
                        $"{DataColumnToString(measurement.MeasurementInfo.GetCurrentColumn())}, measurementpart_id " +
                        "FROM point " +
                        $"WHERE point_id > {maxPoint} AND measurementpart_id >= {countNumberOfMeasurementParts} AND measurementpart_id <= {countNumberOfMeasurementPartsMax} " +
                        $"ORDER BY point_id";
        // All inserts share one transaction, so a failure part way rolls back every row written in
        // this call.
        using var transaction = measurement.CalcDatabaseConnection.BeginTransaction();
        try
        {
            measurement.RunQueryReader(sqlQuery2, reader =>
            {
                while (reader.Read())
                {
                    var id = Utility.ConvertObjectToInt(reader.GetValue(0));
                    var timeStamp = Utility.ConvertObjectToDouble(reader.GetValue(1));
                    var potential = Utility.ConvertObjectToDouble(reader.GetValue(2));
                    var current = Utility.ConvertObjectToDouble(reader.GetValue(3));
                    int measurementPartID = Utility.ConvertObjectToInt(reader.GetValue(4));
                    // The previous row can belong to a different measurement part, because rows
                    // are ordered only by point_id.
                    var deltaT = timeStamp - prevT;

                    double power;
                    double energy;
                    if (ocpTasks.Contains(measurementPartID))
                    {
                        power = 0;
                        energy = 0;
                    }
                    else
                    {
                        power = potential * current;
                        // For example, potential 2 and current 0.5 give power 1. With t = 10 and a
                        // previous t of 8, deltaT is 2 and energy is 2.
                        energy = power * deltaT;
                    }

                    using var command2 = measurement.CalcDatabaseConnection.CreateSQLiteCommand(
                        "INSERT INTO calculated (point_id,measurementpart_id,power,energy) VALUES (@id,@measurementpart_id,@p,@u)",
                        transaction);
                    command2.Parameters.Add("@id", System.Data.DbType.UInt32).Value = id;
                    command2.Parameters.Add("@measurementpart_id", System.Data.DbType.UInt32).Value =
                        measurementPartID;
                    command2.Parameters.Add("@p", System.Data.DbType.Double).Value = power;
                    command2.Parameters.Add("@u", System.Data.DbType.Double).Value = energy;
                    command2.ExecuteNonQuery();
                    command2.Parameters.Clear();

                    // prevT advances on OCP rows as well, so the next non-OCP point measures its
                    // interval from the OCP point before it.
                    prevT = timeStamp;
                }
            });
            transaction.Commit();
        }
        catch (Exception e)
        {
            _logger.Error(e, "Error in creating calculated table");
            transaction.Rollback();
        }

        // Reached after an append attempt even if the transaction was rolled back.
        return true;
    }

    #region Utilities

    /// <summary>
    /// Maps X to "x" and Y to "y". Every other ColumnID maps to "z".
    /// </summary>
    private static string DataColumnToString(ColumnID column) => column switch
    {
        ColumnID.X => "x",
        ColumnID.Y => "y",
        _ => "z"
    };

    #endregion
}
