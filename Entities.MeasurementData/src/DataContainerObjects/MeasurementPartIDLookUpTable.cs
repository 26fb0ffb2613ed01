/*
 * Keeps two dictionaries: measurement parts keyed by ID and points keyed by PID. Internal add
 * methods fill them, and the first entry for a key wins. Filtered lookups start from every key and
 * intersect with the matching keys for each non-empty filter. Filters therefore combine with AND,
 * and an empty filter places no restriction. The Has methods and ChargeCycles answer whether a
 * value, or which distinct values, occur among the stored parts.
 */
using Entities.MeasurementData.DataHandlers;

namespace Entities.MeasurementData.DataContainerObjects
{
    public class MeasurementPartIDLookUpTable
    {
        #region Properties

        internal int HighestMeasurementPartID
        {
            get
            {
                // Max throws on an empty sequence, so the empty table returns 0, which is also
                // what a table whose largest key is 0 returns.
                if (_mpidData.Count > 0)
                    return _mpidData.Select(x => x.Key).Max();

                return 0;
            }
        }

        internal int HighestPointID
        {
            get
            {
                if (_pidData.Count > 0)
                    return _pidData.Select(x => x.Key).Max();

                return 0;
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Returns a list of measurement part ids, fitting the given parameters.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public List<int> GetIDs(DataRequest request)
        {
            // The keys are copied into a new set so the IntersectWith calls below narrow this copy
            // and never touch the dictionary.
            HashSet<int> result = [.. _mpidData.Keys];
            // With AllData set, the filter lists are ignored entirely.
            if (request.AllData)
                return [.. result];

            if (request.ChargeCycles.Count > 0)
                result.IntersectWith(_mpidData.Where(x => request.ChargeCycles.Contains(x.Value.ChargeCycle)).Select(x => x.Key));

            if (request.Tasks.Count > 0)
                result.IntersectWith(_mpidData.Where(x => request.Tasks.Contains(x.Value.Task)).Select(x => x.Key));

            if (request.Repeats.Count > 0)
                result.IntersectWith(_mpidData.Where(x => request.Repeats.Contains(x.Value.Repeat)).Select(x => x.Key));

            // A part matches on the larger of its two channels, e.g. MuxChannel 0 and WexChannel 3
            // matches a request for channel 3 but not one for channel 0.
            if (request.Channels.Count > 0)
                result.IntersectWith(_mpidData.Where(x => request.Channels.Contains(Math.Max(x.Value.MuxChannel, x.Value.WexChannel))).Select(x => x.Key));

            // The result comes from a HashSet, so no particular ordering of the IDs is guaranteed.
            return result.ToList();
        }
        /// <summary>
        /// Same narrowing as the DataRequest overload, with a null or empty list meaning no
        /// restriction for that criterion and no all-data switch.
        /// </summary>
        public List<int> GetIDs(List<int>? cycles = null, List<int>? tasks = null, List<int>? repeats = null, List<int>? channels = null)
        {
            HashSet<int> result = [.. _mpidData.Keys];

            if (cycles is not null && cycles.Count > 0)
                result.IntersectWith(_mpidData.Where(x => cycles.Contains(x.Value.ChargeCycle)).Select(x => x.Key));

            if (tasks is not null && tasks.Count > 0)
                result.IntersectWith(_mpidData.Where(x => tasks.Contains(x.Value.Task)).Select(x => x.Key));

            if (repeats is not null && repeats.Count > 0)
                result.IntersectWith(_mpidData.Where(x => repeats.Contains(x.Value.Repeat)).Select(x => x.Key));

            if (channels is not null && channels.Count > 0)
                result.IntersectWith(_mpidData.Where(x => channels.Contains(Math.Max(x.Value.MuxChannel, x.Value.WexChannel))).Select(x => x.Key));

            return result.ToList();
        }

        public List<int> GetAllIDs()
        {
            HashSet<int> result = [.. _mpidData.Keys];
            return result.ToList();
        }
        /// <summary>
        /// TryAdd returns false and keeps the existing entry when the ID is already present.
        /// </summary>
        internal bool AddMeasurementPartID(MeasurementPartID data)
        {
            return _mpidData.TryAdd(data.ID, data);
        }

        internal bool AddPointID(PointID data)
        {
            return _pidData.TryAdd(data.PID, data);
        }

        /// <summary>
        /// Yields every stored PID whatever the request holds.
        /// </summary>
        public List<int> GetPointID(DataRequest request)
        {
            HashSet<int> result = [.. _pidData.Keys];
            if (request.AllData)
                return [.. result];
            return result.ToList();
        }

        public int GetTask(int mpid)
        {
            if (_mpidData.TryGetValue(mpid, out MeasurementPartID? value))
                return value.Task;

            // -1 signals that no part with this ID is stored.
            return -1;
        }
        public bool HasTask(int task)
        {
            return _mpidData.Values.Any(x => x.Task == task);
        }

        public bool HasRepeat(int repeat)
        {
            return _mpidData.Values.Any(x => x.Repeat == repeat);
        }

        public bool HasChargeCycle(int chargeCycle)
        {
            return _mpidData.Values.Any(x => x.ChargeCycle == chargeCycle);
        }

        /// <summary>
        /// Unlike the GetIDs channel filter, either channel counts here, e.g. MuxChannel 2 with
        /// WexChannel 5 makes HasChannel(2) true while GetIDs with channel 2 excludes that part.
        /// </summary>
        public bool HasChannel(int channel)
        {
            return _mpidData.Values.Any(x => x.WexChannel == channel || x.MuxChannel == channel);
        }

        public List<int> ChargeCycles()
        {
            var allCC = _mpidData.Values.Select(x => x.ChargeCycle).ToHashSet();
            // Charge cycle 0 is dropped from the distinct set, and the order of the returned list
            // is unspecified.
            allCC.Remove(0);
            return allCC.ToList();
        }
        #endregion

        #region Private fields

        private readonly Dictionary<int, MeasurementPartID> _mpidData = [];
        private readonly Dictionary<int, PointID> _pidData = [];

        #endregion
    }
}
