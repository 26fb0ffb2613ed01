/*
 * Holds one column's values per ID in a full and a reduced dictionary, plus the highest last point
 * ID seen per ID.
 */
namespace Entities.MeasurementData.DataContainerObjects;

internal class ColumnData
{
	private readonly ColumnInfo _columnInfo;

	/// <summary>
	/// ID of last measurement point per measurement part added to the dictionaries of this column.
	/// </summary>
	private readonly Dictionary<int, int> _lastPointData;

	/// <summary>
	/// Dictionary that stores the data of this column.
	/// </summary>
	private readonly Dictionary<int, List<double>> _pointData;

	/// <summary>
	/// Dictionary that stores the reduced data of this column.
	/// </summary>
	private readonly Dictionary<int, List<double>> _reducedPointData;

	public ColumnData(ColumnInfo columnInfo)
	{
		_columnInfo = columnInfo;
		_lastPointData = new Dictionary<int, int>();
		_pointData = new Dictionary<int, List<double>>();
		_reducedPointData = new Dictionary<int, List<double>>();
	}

	/// <summary>
	/// The last point ID is shared by the full and reduced data and never decreases: if 40 is
	/// stored, a later call with 25 keeps 40.
	/// </summary>
	public void AddData(int id, List<double> points, int lastPointID, bool overrideData = true, bool reducedData = false)
	{
		AddDataInternal(id, points, overrideData, reducedData ? _reducedPointData : _pointData);
		if (!_lastPointData.TryAdd(id, lastPointID) && _lastPointData[id] < lastPointID)
		{
			_lastPointData[id] = lastPointID;
		}
	}

	/// <summary>
	/// The first list added for an ID is stored as given. Later appends extend that same list
	/// object.
	/// </summary>
	private static void AddDataInternal(int id, List<double> points, bool overrideData, Dictionary<int, List<double>> pointDictionary)
	{
		if (!pointDictionary.TryAdd(id, points))
		{
			if (overrideData)
			{
				pointDictionary[id] = points;
			}
			else
			{
				pointDictionary[id].AddRange(points);
			}
		}
	}

	/// <summary>
	/// Reads the full data only. Lists are concatenated in dictionary order, and IDs with no data
	/// are skipped.
	/// </summary>
	public List<double> GetData(HashSet<int> ids)
	{
		return (from x in _pointData
			where ids.Contains(x.Key)
			select x.Value).SelectMany((List<double> x) => x).ToList();
	}

	public List<int> GetDataIDs()
	{
		return _pointData.Keys.ToList();
	}

	public List<double> GetLastDataIDs()
	{
		return (from v in _lastPointData.Values
			select (double)v).ToList();
	}

	/// <summary>
	/// Returns -1 when the ID has no entry.
	/// </summary>
	public int GetLastMeasurementPointID(int measurementPointId)
	{
		if (!_lastPointData.TryGetValue(measurementPointId, out var value))
		{
			return -1;
		}
		return value;
	}
}
