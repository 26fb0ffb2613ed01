/*
 * Contract for loading the data a DataRequest asks for into a Measurement, returning a bool, with
 * optional cancellation.
 */
using Entities.MeasurementData.MeasurementObjects;

namespace Entities.MeasurementData.DataHandlers.QueryProcessors;

internal interface IQueryProcessor
{
    bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default);
}
