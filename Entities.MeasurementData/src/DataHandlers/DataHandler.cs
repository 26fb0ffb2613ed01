/*
 * Brings a measurement's in-memory data up to date with its SQLite database for one plot request.
 * RetrieveData first extends the point lookup table with any measurement parts and points newer
 * than those already indexed. It then always runs the point query, and runs each further query
 * processor only when one of the request's X, Y or Y2 axes is in that processor's column list.
 * Every processor gets the same request, measurement and token. The list overload repeats this
 * once per data type.
 */
using Entities.MeasurementData.DataContainerObjects;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

using Entities.UtilityClasses;

using Entities.MeasurementData.MeasurementObjects;
using Entities.MeasurementData.DataHandlers.QueryProcessors;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using System.Threading;

namespace Entities.MeasurementData.DataHandlers
{
    internal static class DataHandler
    {
        /// <summary>
        /// Holds whichever processor ran last; each step assigns a new instance before calling it,
        /// so nothing carries over between steps.
        /// </summary>
        private static IQueryProcessor _processor;

        /// <summary>
        /// Axes that need analog input values; a match on any axis adds the analog query.
        /// </summary>
        private static readonly List<DataType> _columnsAnalogQuery = [DataType.AnalogInputVoltage, DataType.AnalogInputTemperature];

        /// <summary>
        /// Derived cycle values; a match here runs both the energy and the cycle-data processors,
        /// the same as a match in _columnsEnergyQuery.
        /// </summary>
        private static readonly List<DataType> _columnsCalcQuery =
        [
            DataType.Cycle,
            DataType.EnergyCharge,
            DataType.EnergyDischarge,
            DataType.CsCycle,
            DataType.ChargeCapacity,
            DataType.DischargeCapacity,
            DataType.EnergyEfficiency,
            DataType.ChargeEfficiency,
            DataType.ChargeCapacityWeight,
            DataType.DischargeCapacityWeight,
            DataType.ChargeCapacityVolume,
            DataType.DischargeCapacityVolume
        ];

        private static readonly List<DataType> _columnsEnergyQuery = [DataType.Energy, DataType.Power];
        private static readonly List<DataType> _columnsFitQuery =
        [
            DataType.FitZ1,
            DataType.FitNegativeZ2,
            DataType.FitFrequency,
            DataType.FitLogZAbsolute,
            DataType.FitY1,
            DataType.FitY2,
            DataType.FitLogFrequency,
            DataType.FitPhase,
        ];

        private static readonly List<DataType> _columnsKramersKronig = [DataType.KKZ1, DataType.KKNegativeZ2, DataType.KKLogFrequency];

        private static readonly List<DataType> _columnsOscQuery = [];
        private static readonly List<DataType> _columnsImpedanceQuery =
        [
            DataType.Z1,
            DataType.NegativeZ2,
            DataType.ZAbsolute,
            DataType.LogZAbsolute,
            DataType.Phase,
            DataType.Frequency,
            DataType.LogFrequency,
            DataType.Rs,
            DataType.Cs,
            DataType.Y1,
            DataType.Y2,
            DataType.Epsilon1,
            DataType.Epsilon2,
            DataType.LogEpsilon1,
            DataType.LogEpsilon2,
            DataType.TanDelta,
            DataType.CsC0,
            DataType.Cole1,
            DataType.Cole2,
        ];

        /// <summary>
        /// THD and TLE columns go to a processor separate from _columnsImpedanceQuery, so a request
        /// with Z1 on X and THD on Y runs both impedance processors.
        /// </summary>
        private static readonly List<DataType> _columnsImpedancePart2Query =
        [
            DataType.THD,
            DataType.TLE,
        ];

        public static bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default)
        {
            // Must come first: the processors read part and point IDs from this lookup table, so
            // new parts and points have to be indexed before any query runs.
            FillLookUpTable(measurement, token);

            // Runs for every request, whatever its axes.
            _processor = new PointQueryProcessor();
            bool queryExecuted = _processor.RetrieveData(request, measurement, token);

            if (_columnsAnalogQuery.Contains(request.X) ||
                _columnsAnalogQuery.Contains(request.Y) ||
                _columnsAnalogQuery.Contains(request.Y2))
            {
                _processor = new AnalogQueryProcessor();
                queryExecuted |= _processor.RetrieveData(request, measurement, token);
            }

            // Example: Y = Energy matches the energy list and Y = ChargeCapacity matches the calc list, and
            // either one runs the same pair of processors below.
            if (_columnsCalcQuery.Contains(request.X) ||
                _columnsCalcQuery.Contains(request.Y) ||
                _columnsCalcQuery.Contains(request.Y2) ||
                _columnsEnergyQuery.Contains(request.X) ||
                _columnsEnergyQuery.Contains(request.Y) ||
                _columnsEnergyQuery.Contains(request.Y2))
            {
                _processor = new EnergyQueryProcessor();
                // OR-ing keeps the result true once any earlier processor in this group has found
                // new data.
                queryExecuted |= _processor.RetrieveData(request, measurement, token);

                _processor = new CycleDataQueryProcessor();
                queryExecuted |= _processor.RetrieveData(request, measurement, token);
            }

            if (_columnsFitQuery.Contains(request.X) ||
                _columnsFitQuery.Contains(request.Y) ||
                _columnsFitQuery.Contains(request.Y2))
            {
                _processor = new FitQueryProcessor();
                queryExecuted |= _processor.RetrieveData(request, measurement, token);
            }

            if (_columnsKramersKronig.Contains(request.X) ||
                _columnsKramersKronig.Contains(request.Y) ||
                _columnsKramersKronig.Contains(request.Y2))
            {
                _processor = new KramersKronigQueryProcessor();
                queryExecuted |= _processor.RetrieveData(request, measurement, token);
            }

            if (_columnsOscQuery.Contains(request.X) ||
                _columnsOscQuery.Contains(request.Y) ||
                _columnsOscQuery.Contains(request.Y2))
            {
                _processor = new OscQueryProcessor();
                queryExecuted |= _processor.RetrieveData(request, measurement, token);
            }

            if (_columnsImpedanceQuery.Contains(request.X) ||
                _columnsImpedanceQuery.Contains(request.Y) ||
                _columnsImpedanceQuery.Contains(request.Y2))
            {
                _processor = new ImpedanceQueryProcessor();
                queryExecuted |= _processor.RetrieveData(request, measurement, token);
            }

            if (_columnsImpedancePart2Query.Contains(request.X) ||
                _columnsImpedancePart2Query.Contains(request.Y) ||
                _columnsImpedancePart2Query.Contains(request.Y2))
            {
                _processor = new ImpedancePart2QueryProcessor();
                queryExecuted |= _processor.RetrieveData(request, measurement, token);
            }

            return queryExecuted;
        }

        /// <summary>
        /// Fetches each listed type on its own as the X axis, with Y and Y2 left at the enum's
        /// default and Active off. It returns true whatever the processors report, so callers learn
        /// nothing about new data from it.
        /// </summary>
        public static bool RetrieveData(List<DataType> request, Measurement measurement, CancellationToken token = default)
        {
            foreach (var item in request)
            {
                RetrieveData(new DataRequest(item, default, default) { Active = false }, measurement, token);
            }

            return true;
        }

        private static void FillLookUpTable(Measurement measurement, CancellationToken token = default)
        {
            // Databases with a version number above 6 have the mux and wex channel columns. For
            // those, the query selects nine columns and reads indexes 7 and 8; older databases get
            // 0 for both channels.
            var allData = measurement.MeasurementInfo.DBVersionNumber > 6;

            // Only parts with an ID above the highest one already indexed are read, so repeated
            // calls add just the new parts.
            var query = @$"SELECT 
                            measurementpart_id, 
                            cycle, 
                            level, 
                            tstep, 
                            sequenceindex, 
                            sequencedepth, 
                            usercycle 
                            {(allData ? ", muxchannel, wexchannel" : "")} 
                        FROM measurementpart 
                        WHERE 
                            measurement_id = {measurement.MeasurementInfo.MeasurementID} AND 
                            measurementpart_id > {measurement.DataContainer.MeasurementPointIDLookUpTable.HighestMeasurementPartID}";

            measurement.RunQueryReader(query,
                (reader) =>
                {
                    while (reader.Read())
                    {
                        // Repeat comes from the cycle column, Task from level and ChargeCycle from
                        // usercycle.
                        measurement.DataContainer.MeasurementPointIDLookUpTable.AddMeasurementPartID(new()
                        {
                            ID = reader.GetValue(0).ConvertObjectToInt(),
                            Repeat = reader.GetValue(1).ConvertObjectToInt(),
                            Task = reader.GetValue(2).ConvertObjectToInt(),
                            SequenceIndex = reader.GetValue(4).ConvertObjectToInt(),
                            SequenceDepth = reader.GetValue(5).ConvertObjectToInt(),
                            ChargeCycle = reader.GetValue(6).ConvertObjectToInt(),
                            MuxChannel = allData ? reader.GetValue(7).ConvertObjectToInt() : 0,
                            WexChannel = allData ? reader.GetValue(8).ConvertObjectToInt() : 0,
                        });

                        // Returning leaves the callback and ends only this reader loop; parts
                        // already added stay in the table, and the point query below still runs.
                        if (token.IsCancellationRequested)
                        {
                            return;
                        }
                    }
                });

            // The inner join with pointdata keeps only points that have at least one pointdata
            // row, and GROUP BY turns the several joined rows of one point into one. As with
            // parts, only points above HighestPointID are read.
            var query2 = "SELECT point.point_id, point.measurementpart_id FROM point " +
                          "INNER JOIN pointdata ON point.point_id = pointdata.point_id " +
                          "INNER JOIN measurementpart ON point.measurementpart_id = measurementpart.measurementpart_id " +
                         $"WHERE measurementpart.measurement_id = {measurement.MeasurementInfo.MeasurementID} AND " +
                         $"point.point_id > {measurement.DataContainer.MeasurementPointIDLookUpTable.HighestPointID} GROUP BY point.point_id";

            measurement.RunQueryReader(query2,
                (reader) =>
                {
                    while (reader.Read())
                    {
                        // Maps each point ID (PID) to the ID of the measurement part it belongs
                        // to.
                        measurement.DataContainer.MeasurementPointIDLookUpTable.AddPointID(new()
                        {
                            PID = reader.GetValue(0).ConvertObjectToInt(),
                            ID = reader.GetValue(1).ConvertObjectToInt()
                        });

                        if (token.IsCancellationRequested)
                        {
                            return;
                        }
                    }
                });
        }
    }
}
