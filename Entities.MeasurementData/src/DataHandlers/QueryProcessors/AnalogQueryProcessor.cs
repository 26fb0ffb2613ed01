/*
 * Loads new analog input values for a measurement, one channel at a time. For each channel and
 * each measurement part the lookup table selects, it reads only the analog rows after the last
 * point already stored. It then hands all parts' values and their new last point IDs to the data
 * container in one call per channel, and reports whether any part gained rows.
 */
using System.Collections.Generic;
using System.Data.SQLite;

using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;

using Entities.UtilityClasses;
using System.Threading;

namespace Entities.MeasurementData.DataHandlers.QueryProcessors
{
    internal class AnalogQueryProcessor : IQueryProcessor
    {
        public bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default)
        {
            var queryExecuted = false;

            var measurementParts = measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs(request);

            var channels = request.Channels;

            // With no channels requested, channels 1 and 2 are read. Because the set is the
            // request's own object, the caller's Channels also gains them.
            if (channels.Count == 0)
            {
                channels.Add(1);
                channels.Add(2);
            }

            foreach (var channel in request.Channels)
            {
                // Example: if the temperature channel is 2, channel 2 is stored under AnalogInputT
                // and channel 1 under AnalogInput.
                var columnID = GetColumnIDAnalogInput(measurement, channel);
                var include = new Dictionary<int, List<double>>();
                var included = new Dictionary<int, int>();

                foreach (var measurementPart in measurementParts)
                {
                    // The last point ID already stored for this column, channel and part; only
                    // rows after it are queried.
                    var last = measurement.DataContainer.GetLastMeasurementPointID(new(columnID) { AnalogChannel = channel }, measurementPart);
                    var lastPoint = last;

                    var query = $"SELECT " +
                                $" e, " +
                                $" point.X, " +
                                $" analog.point_id " +
                                $"FROM " +
                                $" analog " +
                                $" INNER JOIN point " +
                                $"WHERE " +
                                $" point.measurementpart_id = {measurementPart} " +
                                $"AND " +
                                $" point.point_id > {lastPoint} " +
                                $"AND " +
                                $" analog.point_id = point.point_id " +
                                $"AND " +
                                $" analog.channel = {channel} " +
                                $"ORDER BY " +
                                $" analog.point_id";

                    var analogInput = new List<double>();

                    measurement.RunQueryReader(query,
                        (reader) =>
                        {
                            while (reader.Read())
                            {
                                analogInput.Add(reader.GetValue(0).ConvertObjectToDouble());
                                // Rows come ordered by point_id, so after the loop lastPoint holds
                                // the highest ID read; with no rows it stays equal to last.
                                lastPoint = reader.GetValue(2).ConvertObjectToInt();

                                // On cancel, the values read so far are still stored along with
                                // their last point, so the next call resumes after them.
                                if (token.IsCancellationRequested)
                                {
                                    return;
                                }
                            }
                        });

                    include.Add(measurementPart, analogInput);
                    included.Add(measurementPart, lastPoint);
                    // Example: with last = 100, reading rows 101 to 105 gives lastPoint 105 and
                    // sets the flag; no rows gives 100 and leaves the flag unchanged.
                    queryExecuted |= (lastPoint != last);
                }

                measurement.DataContainer.AddData(new(columnID) { AnalogChannel = channel }, include, included);
            }

            return queryExecuted;
        }

        private static ColumnID GetColumnIDAnalogInput(Measurement measurement, int channel)
        {
            var temperatureChannel = measurement.MeasurementInfo.GetTemperatureChannel();

            if (channel == temperatureChannel)
                return ColumnID.AnalogInputT; // temperature

            return ColumnID.AnalogInput;
        }
    }
}
