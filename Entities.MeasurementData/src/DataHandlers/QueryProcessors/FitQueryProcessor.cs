/*
 * Reads fitted curve data for a measurement from the analysis tables, joined through analysis to
 * get each row's measurement part. It groups three values per row by measurement part into three
 * parallel lists and stores them as the FitF, FitZ1 and FitZ2 columns. The whole set is re-read on
 * every call, with no last-point tracking.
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
/// Query processor for fit results. It ignores the request and loads every fit row of the
/// measurement.
/// </summary>
internal class FitQueryProcessor : IQueryProcessor
{
    protected static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Returns false when either checked table is missing or when reading throws. Otherwise it
    /// returns true after storing the data, even if no rows matched.
    /// </summary>
    public bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default)
    {
        if (!measurement.CalcDatabaseConnection.CheckTable("analysis_FitData") || !measurement.CalcDatabaseConnection.CheckTable("analysis")) return false;
        // Column mapping: fdn_3 becomes FitF, fdn_1 becomes FitZ1 and fdn_2 becomes FitZ2, with
        // all three from the same row.
        var sqlQuery = @$"SELECT a.measurementpart_id, af.fdn_3, af.fdn_1, af.fdn_2 " +
                       $"FROM analysis_FitData AS af " +
                       $"INNER JOIN analysis AS a " +
                       $"ON a.analysis_id = af.analysis_id " +
                       $"WHERE a.measurement_id = {measurement.MeasurementInfo.MeasurementID}";

        var f1List = new Dictionary<int, List<double>>();
        var f2List = new Dictionary<int, List<double>>();
        var f3List = new Dictionary<int, List<double>>();
        try
        {
            measurement.CalcDatabaseConnection.RunQueryReader(sqlQuery, reader =>
            {
                while(reader.Read())
                {
                    var id = Utility.ConvertObjectToInt(reader.GetValue(0));
                    var f = Utility.ConvertObjectToDouble(reader.GetValue(1));
                    var z1 = Utility.ConvertObjectToDouble(reader.GetValue(2));
                    var z2 = Utility.ConvertObjectToDouble(reader.GetValue(3));

                    // All three lists are created together the first time a part is seen, so their
                    // indices stay aligned per row.
                    if (!f1List.TryGetValue(id, out var fl))
                    {
                        fl = [];
                        f1List.Add(id, fl);
                        f2List.Add(id, []);
                        f3List.Add(id, []);
                    }
                    fl.Add(f);
                    f2List[id].Add(z1);
                    f3List[id].Add(z2);
                    if (token.IsCancellationRequested)
                        return;
                }
            });
            
            // Each column gets FitID 0 and an empty last-point dictionary, because no incremental
            // position is kept for fit data.
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.FitF){FitID = 0}, f1List, new Dictionary<int, int>(), true);
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.FitZ1){FitID = 0}, f2List, new Dictionary<int, int>(), true);
            measurement.DataContainer.AddData(new ColumnInfo(ColumnID.FitZ2){FitID = 0}, f3List, new Dictionary<int, int>(), true);
            return true;
        }
        catch (Exception e)
        {
            _logger.Error(e, "Exception in Retrieving measurementpart id List");
        }

        return false;
    }
}
