/*
 * Reads impedance spectra incrementally for each requested measurement part. It joins point with
 * pointfra to get the time, Z1, Z2 and frequency of every point after the last Z1 point the data
 * container already holds. It then appends these as the T, Z1, Z2 and F columns. All four columns
 * are filled from the same rows and share one last-point entry per part. Parts with no new rows
 * are skipped.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading;
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UtilityClasses;

namespace Entities.MeasurementData.DataHandlers.QueryProcessors;

internal class ImpedanceQueryProcessor : IQueryProcessor
{
    /// <summary>
    /// Returns true when any requested part gained points beyond its last stored Z1 point.
    /// </summary>
    public bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default)
    {
        var result = false;
        var timeList = new Dictionary<int, List<double>>();
        var zrList = new Dictionary<int, List<double>>();
        var ziList = new Dictionary<int, List<double>>();
        var fList = new Dictionary<int, List<double>>();
        var lastPointIDList = new Dictionary<int, int>();
        var measurementPartIDList = measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs(request);
        foreach (var id in measurementPartIDList)
        {
            // get the last point for Z1-header data
            var lastPointZ1 = measurement.DataContainer.GetLastMeasurementPointID(new ColumnInfo(ColumnID.Z1), id);
            // lastPoint starts at the stored Z1 point, so an empty read leaves it unchanged.
            var lastPoint = lastPointZ1;

            // get the Z1 data of whole data series
            var sqlQuery = "SELECT p.t, pf.Z1, pf.Z2, pf.f, p.point_id " +
                           "FROM point AS p\r\n" +
                           $"INNER JOIN measurementpart AS part \r\n    ON p.measurementpart_id = part.measurementpart_id AND part.measurementpart_id = {id}\r\n" +
                           $"INNER JOIN pointfra AS pf \r\n    ON p.point_id = pf.point_id AND p.point_id > {lastPointZ1} " +
                           $"ORDER BY p.point_id";

            var timePartList = new List<double>();
            var zrPartList = new List<double>();
            var ziPartList = new List<double>();
            var fPartList = new List<double>();
            measurement.RunQueryReader(sqlQuery, reader =>
            {
                while (reader.Read())
                {
                    timePartList.Add(Utility.ConvertObjectToDouble(reader.GetValue(0)));
                    zrPartList.Add(Utility.ConvertObjectToDouble(reader.GetValue(1)));
                    ziPartList.Add(Utility.ConvertObjectToDouble(reader.GetValue(2)));
                    fPartList.Add(Utility.ConvertObjectToDouble(reader.GetValue(3)));
                    // For example, if the stored Z1 point is 40 and rows 41 to 60 are read,
                    // lastPoint becomes 60 and the part counts as changed.
                    lastPoint = Utility.ConvertObjectToInt(reader.GetValue(4));
                    // Cancellation stops reading, and the rows already read are still stored.
                    if (token.IsCancellationRequested)
                        return;
                }
            });

            // Update lookup table
            if (timePartList.Count > 0)
            {
                timeList.Add(id, timePartList);
                zrList.Add(id, zrPartList);
                ziList.Add(id, ziPartList);
                fList.Add(id, fPartList);
                lastPointIDList.Add(id, lastPoint);
                result |= lastPoint != lastPointZ1;
            }
        }

        // The time column is keyed by the same last-point dictionary as Z1, because both come from
        // the same rows.
        measurement.DataContainer.AddData(new ColumnInfo(ColumnID.T), timeList, lastPointIDList);
        measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Z1), zrList, lastPointIDList);
        measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Z2), ziList, lastPointIDList);
        measurement.DataContainer.AddData(new ColumnInfo(ColumnID.F), fList, lastPointIDList);
        return result;
    }
}
