/*
 * Reads Kramers-Kronig validation curves for a measurement from analysis_FitKk, joined to analysis
 * to get each row's measurement part. It groups x, y and z by part into three parallel lists and
 * stores them as the KKZ1, KKZ2 and KKF columns. The full set is loaded on every call, without
 * last-point tracking.
 */
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UtilityClasses;
using NLog;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading;

namespace Entities.MeasurementData.DataHandlers.QueryProcessors;

/// <summary>
/// Query processor for Kramers-Kronig results. It ignores the request and loads every row of the
/// measurement.
/// </summary>
internal class KramersKronigQueryProcessor : IQueryProcessor
{
    protected static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Returns false when either table is missing or when reading throws. Otherwise it returns true
    /// after storing the data, even if nothing matched.
    /// </summary>
    public bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default)
    {
        if (!measurement.CalcDatabaseConnection.CheckTable("analysis_FitKk") || !measurement.CalcDatabaseConnection.CheckTable("analysis")) return false;
        // Column mapping: x becomes KKZ1, y becomes KKZ2 and z becomes KKF.
        var sqlQuery = @$"SELECT a.measurementpart_id, af.x, af.y, af.z " +
                       $"FROM analysis_FitKk AS af " +
                       $"INNER JOIN analysis AS a " +
                       $"ON a.analysis_id = af.analysis_id " +
                       $"WHERE a.measurement_id = {measurement.MeasurementInfo.MeasurementID}";

        var z1List = new Dictionary<int, List<double>>();
        var z2List = new Dictionary<int, List<double>>();
        var fList = new Dictionary<int, List<double>>();
        try
        {
            measurement.CalcDatabaseConnection.RunQueryReader(sqlQuery, reader =>
            {
                while(reader.Read())
                {
                    var id = Utility.ConvertObjectToInt(reader.GetValue(0));
                    var z1 = Utility.ConvertObjectToDouble(reader.GetValue(1));
                    var z2 = Utility.ConvertObjectToDouble(reader.GetValue(2));
                    var f = Utility.ConvertObjectToDouble(reader.GetValue(3));

                    // fl is the part's KKZ1 list. The three lists are created together for a new
                    // part, so their indices stay aligned per row.
                    if (!z1List.TryGetValue(id, out var fl))
                    {
                        fl = [];
                        z1List.Add(id, fl);
                        z2List.Add(id, []);
                        fList.Add(id, []);
                    }
                    fl.Add(z1);
                    z2List[id].Add(z2);
                    fList[id].Add(f);
                    if (token.IsCancellationRequested)
                        return;
                }
            });
            
            // An empty last-point dictionary is passed for every column, because this data is
            // always reloaded in full.
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.KKZ1), z1List, new Dictionary<int, int>(), true);
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.KKZ2), z2List, new Dictionary<int, int>(), true);
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.KKF), fList, new Dictionary<int, int>(), true);
            return true;
        }
        catch (Exception e)
        {
            _logger.Error(e, "Exception in Retrieving measurementpart id List");
        }

        return false;
    }
}
