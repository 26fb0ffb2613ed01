/*
 * Reads the harmonic-distortion figures THD and TLE of impedance points incrementally, one
 * measurement part at a time. For each requested part it joins point with pointfra and takes the
 * rows after the last point the container already holds for TLE. Only parts that gain rows are
 * stored, and THD and TLE share one last-point entry per part. Nothing is read if pointfra has no
 * THD column.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading;
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UtilityClasses;

namespace Entities.MeasurementData.DataHandlers.QueryProcessors;

internal class ImpedancePart2QueryProcessor : IQueryProcessor
{
    /// <summary>
    /// Returns true only when at least one part gained rows beyond the TLE point already held.
    /// </summary>
    public bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default)
    {
        var result = false;
        var thdList = new Dictionary<int, List<double>>();
        var tleList = new Dictionary<int, List<double>>();
        var lastPointIDList = new Dictionary<int, int>();

        // check does THD column exist
        if (!measurement.ColumnExistsInTable("pointfra", "THD"))
            return result;

        var measurementPartIDList = measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs(request);
        foreach (var id in measurementPartIDList)
        {
            // get the last point for TLE data
            var lastPointEnergy = measurement.DataContainer.GetLastMeasurementPointID(
                new ColumnInfo(ColumnID.TLE), id);
            // Both the filter and the change test use the last TLE point, so THD is assumed to
            // advance in step with TLE.
            var lastPoint = lastPointEnergy;

            // get the TLE and THD data of the data series
            var sqlQuery = "SELECT pf.TLE, pf.THD, p.point_id " +
                           "FROM point AS p\r\n" +
                           $"INNER JOIN measurementpart AS part \r\n    ON p.measurementpart_id = part.measurementpart_id AND part.measurementpart_id = {id}\r\n" +
                           $"INNER JOIN pointfra AS pf \r\n    ON p.point_id = pf.point_id AND p.point_id > {lastPointEnergy} \r\n" +
                           $"ORDER BY p.point_id";

            var tlePartList = new List<double>();
            var thdPartList = new List<double>();
            measurement.RunQueryReader(sqlQuery, reader =>
            {
                while (reader.Read())
                {
                    tlePartList.Add(Utility.ConvertObjectToDouble(reader.GetValue(0)));
                    thdPartList.Add(Utility.ConvertObjectToDouble(reader.GetValue(1)));
                    lastPoint = Utility.ConvertObjectToInt(reader.GetValue(2));
                    // Cancellation stops reading, and the rows read so far are still stored.
                    if (token.IsCancellationRequested)
                        return;
                }
            });

            // Update lookup table
            if (tlePartList.Count > 0)
            {
                thdList.Add(id, thdPartList);
                tleList.Add(id, tlePartList);
                lastPointIDList.Add(id, lastPoint);
                result |= lastPoint != lastPointEnergy;
            }
        }

        // THD and TLE are passed the same last-point dictionary, built from the same rows.
        measurement.DataContainer.AddData(new ColumnInfo(ColumnID.THD), thdList, lastPointIDList);
        measurement.DataContainer.AddData(new ColumnInfo(ColumnID.TLE), tleList, lastPointIDList);
        return result;
    }
}
