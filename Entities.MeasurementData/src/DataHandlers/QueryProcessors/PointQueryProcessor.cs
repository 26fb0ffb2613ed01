/*
 * Loads time, x, y, z and charge for each measurement part incrementally. It fetches only the
 * points whose ID is above the last one already stored, then appends them to the container's five
 * columns. It returns true if any part produced new points.
 */
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UtilityClasses;

namespace Entities.MeasurementData.DataHandlers.QueryProcessors;

internal class PointQueryProcessor : IQueryProcessor
{
	public bool RetrieveData(DataRequest request, Measurement measurement, CancellationToken token = default(CancellationToken))
	{
		bool result = false;
		List<int> iDs = measurement.DataContainer.MeasurementPointIDLookUpTable.GetIDs(request);
		Dictionary<int, List<double>> tData = new Dictionary<int, List<double>>();
		Dictionary<int, List<double>> xData = new Dictionary<int, List<double>>();
		Dictionary<int, List<double>> yData = new Dictionary<int, List<double>>();
		Dictionary<int, List<double>> zData = new Dictionary<int, List<double>>();
		Dictionary<int, List<double>> qData = new Dictionary<int, List<double>>();
		Dictionary<int, int> lastPointIDs = new Dictionary<int, int>();
		foreach (int item in iDs)
		{
			// Column X serves as the progress marker for all five columns, since all five are
			// written together below. When nothing is stored yet the value is -1, so the query's
			// point_id > -1 returns every point.
			int previousLastPoint = measurement.DataContainer.GetLastMeasurementPointID(new ColumnInfo(ColumnID.X), item);
			int lastPoint = previousLastPoint;
			// IFNULL turns a missing charge into 0. The ORDER BY makes lastPoint end at the
			// highest point ID read.
			string q = $"SELECT t, x, y, z, IFNULL(q, 0), point.point_id FROM point WHERE measurementpart_id = {item} AND point.point_id > {lastPoint} ORDER BY point.point_id";
			List<double> ppTVals = new List<double>();
			List<double> ppXVals = new List<double>();
			List<double> ppYVals = new List<double>();
			List<double> ppZVals = new List<double>();
			List<double> ppQVals = new List<double>();
			measurement.RunQueryReader(q, delegate(System.Data.SQLite.SQLiteDataReader reader)
			{
				while (reader.Read())
				{
					ppTVals.Add(reader.GetValue(0).ConvertObjectToDouble());
					ppXVals.Add(reader.GetValue(1).ConvertObjectToDouble());
					ppYVals.Add(reader.GetValue(2).ConvertObjectToDouble());
					ppZVals.Add(reader.GetValue(3).ConvertObjectToDouble());
					ppQVals.Add(reader.GetValue(4).ConvertObjectToDouble());
					lastPoint = reader.GetValue(5).ConvertObjectToInt();
					// On cancellation the rows already read are kept, and lastPoint reflects the
					// last of them, so a later call resumes after it.
					if (token.IsCancellationRequested)
					{
						break;
					}
				}
			});
			tData.Add(item, ppTVals);
			xData.Add(item, ppXVals);
			yData.Add(item, ppYVals);
			zData.Add(item, ppZVals);
			qData.Add(item, ppQVals);
			lastPointIDs.Add(item, lastPoint);
			// True as soon as any part advanced past its previous last point.
			result |= lastPoint != previousLastPoint;
		}
		// overrideData is false because each call returns only points newer than those already
		// stored, so the new points must extend the earlier ones rather than replace them.
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.T), tData, lastPointIDs, overrideData: false);
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.X), xData, lastPointIDs, overrideData: false);
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Y), yData, lastPointIDs, overrideData: false);
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Z), zData, lastPointIDs, overrideData: false);
		measurement.DataContainer.AddData(new ColumnInfo(ColumnID.Q), qData, lastPointIDs, overrideData: false);
		return result;
	}
}
