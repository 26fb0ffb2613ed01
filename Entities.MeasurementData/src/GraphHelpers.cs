/*
 * Builds one graph series from a measurement's stored data. Each requested axis type (X, Y and the
 * second Y) is mapped to a database column and read from the data container for the given
 * measurement-part ids. The arrays are packed into a DrawData together with the task, cycle and
 * analog channel the request is filtered to. The caller gets back whether there is anything worth
 * drawing.
 */
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.DataHandlers;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UIBuilder.Graphs;

namespace Entities.MeasurementData
{
    public static class GraphHelpers
    {
        /// <summary>
        /// drawData is always assigned, even when the method returns false. A request with no
        /// analog channel reads channel 0.
        /// </summary>
        public static bool TryCreateDrawData(MeasurementInfo measurementInfo, DataContainer dataContainer, DataRequest dataRequest, List<int> mpids, int id, out DrawData drawData)
        {
            var columnX = ColumnIdMapper.ColumnIDMapper(measurementInfo, dataRequest.X);
            var dataX = dataContainer.GetData(dataRequest.X, columnX, mpids, dataRequest.AnalogChannel.GetValueOrDefault()).ToArray();
            var columnY = ColumnIdMapper.ColumnIDMapper(measurementInfo, dataRequest.Y);
            var dataY = dataContainer.GetData(dataRequest.Y, columnY, mpids, dataRequest.AnalogChannel.GetValueOrDefault()).ToArray();
            var columnY2 = ColumnIdMapper.ColumnIDMapper(measurementInfo, dataRequest.Y2);
            var dataY2 = dataContainer.GetData(dataRequest.Y2, columnY2, mpids, dataRequest.AnalogChannel.GetValueOrDefault()).ToArray();

            drawData = new DrawData(id, dataX, dataY, dataY2)
            {
                DataTypeX = dataRequest.X,
                DataTypeY = dataRequest.Y,
                DataTypeY2 = dataRequest.Y2,
                Task = DetermineTaskOrCycle(dataRequest.Tasks),
                Cycle = DetermineTaskOrCycle(dataRequest.ChargeCycles),
                Channel = dataRequest.AnalogChannel
            };

            // Succeeds only when X has points and at least one of Y or Y2 does. For example, X
            // with 100 points, Y empty and Y2 with 100 points still returns true.
            return drawData.DataX.Length != 0 && drawData.DataY.Length != 0 ||
                   drawData.DataX.Length != 0 && drawData.DataY2.Length != 0;
        }

        /// <summary>
        /// Returns the task or cycle only when exactly one is selected. A null set, an empty set or
        /// a set such as {2, 5} all give null.
        /// </summary>
        private static int? DetermineTaskOrCycle(HashSet<int> input)
        {
            if (input is { Count: 1 })
                return input.First();
            return null;
        }
    }
}
