/*
 * Opens one recorded measurement from its local database file and serves everything read from it:
 * the live device status, graph and impedance data, raw SQL access and the counts the data
 * handlers need. Construction loads the measurement info and its parameters first; the data
 * container and the method are derived from them. Several values are queried on first use and
 * cached in fields that use -1 or an empty list as the "not yet loaded" marker. Charge and
 * discharge task numbers come from the method table. They are then widened into runs of
 * consecutive tasks that belong to each phase.
 */
using Entities.Devices.Info;
using Entities.Instructions.InstructionSets.Methods;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.Instructions.InstructionSets.Methods.MethodData.DataGraphOptionsSet;
using Entities.Instructions.Procedures;
using Entities.MeasurementData.DatabaseObjects;
using Entities.MeasurementData.DataContainerObjects;
using Entities.MeasurementData.DataHandlers;
using Entities.UtilityClasses;

namespace Entities.MeasurementData.MeasurementObjects
{
    public partial class Measurement
    {
        /// <summary>
        /// Main database connection; it is opened in both constructors and used by every query
        /// here.
        /// </summary>
        private readonly MeasurementDatabaseConnection _connection;
        /// <summary>
        /// Created only on first access to CalcDatabaseConnection, so a measurement that never
        /// needs calculated data never opens that file.
        /// </summary>
        private CalcDatabaseConnection? _calcConnection;

        public MeasurementInfo MeasurementInfo { get; private set; }
        public DataContainer DataContainer { get; private set; }
        public Method Method { get; private set; }
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// -1 means not yet queried. Once queried, the value is never -1 again, because a missing
        /// result is stored as 0.
        /// </summary>
        private int _analogChannelCount = -1;
        private int _minPoint = -1;
        private List<int> _dischargeTasks = [];
        private readonly List<int> _dischargingTasks = [];
        private List<int> _chargeTasks = [];
        private readonly List<int> _chargingTasks = [];

        #region Constructors

        /// <summary>
        /// Reads the measurement info from the database itself and marks the file as a non-index
        /// file. Parameters must be loaded before LoadMethod, because the method is built from
        /// them.
        /// </summary>
        public Measurement(string databaseFilePath)
        {
            _connection = new MeasurementDatabaseConnection(databaseFilePath);
            MeasurementInfo = _connection.GetMeasurementInfo();
            MeasurementInfo.NonIndexDatabaseFile = true;
            MeasurementInfo.Parameters = _connection.GetParameters(MeasurementInfo.MeasurementID);
            DataContainer = SetUpDataContainer();
            Method = LoadMethod();
        }

        /// <summary>
        /// Uses info supplied by the caller instead of reading it, but still loads the parameters
        /// from this file and overwrites any already present.
        /// </summary>
        public Measurement(string databaseFilePath, MeasurementInfo measurementDetailInfo)
        {
            _connection = new MeasurementDatabaseConnection(databaseFilePath);
            MeasurementInfo = measurementDetailInfo;
            MeasurementInfo.Parameters = _connection.GetParameters(MeasurementInfo.MeasurementID);
            DataContainer = SetUpDataContainer();
            Method = LoadMethod();
        }
        #endregion

        #region Data Handling

        public void RetrieveData(DataRequest request, CancellationToken cancellationToken = default)
        {
            DataHandler.RetrieveData(request, this, cancellationToken);
        }

        public void RetrieveData(List<DataType> request, CancellationToken cancellationToken = default)
        {
            DataHandler.RetrieveData(request, this, cancellationToken);
        }

        public CalcDatabaseConnection CalcDatabaseConnection => RetrieveCalcDatabase();

        /// <summary>
        /// Lazily opens the calculation database at the path stored in the measurement info and
        /// reuses the same connection afterwards.
        /// </summary>
        private CalcDatabaseConnection RetrieveCalcDatabase()
        {
            _calcConnection ??= new CalcDatabaseConnection(MeasurementInfo.FileAndPathCalcDatabase);
            return _calcConnection;
        }
        #endregion

        #region Database access

        /// <summary>
        /// IsMeasuring is always true here. Item1 to Item4 of the last row are total time, current,
        /// potential and charge. AhCycle converts charge in coulombs to amp-hours by dividing by
        /// 3600, so 7200 C gives 2 Ah. A null charge gives a null AhCycle.
        /// </summary>
        public DeviceLiveStatus GetLatestStatus()
        {
            var measurementValues = _connection.GetLastTimeCurrentPotentialCharge();
            return new DeviceLiveStatus(MeasurementInfo.SerialNumber)
            {
                IsMeasuring = true,
                Title = MeasurementInfo.Title,
                User = MeasurementInfo.User,
                TimeStart = MeasurementInfo.StartTime,
                ChannelId = MeasurementInfo.DeviceAlias,
                DeviceMeasurementStatus = _connection.GetDeviceMeasurementStatus(),
                TimeTotal = measurementValues.Item1,
                TimeCycle = _connection.GetCurrentCycleTime(),
                Current = measurementValues.Item2,
                Potential = measurementValues.Item3,
                Charge = measurementValues.Item4,
                Temperature = GetTemperatureFromAnalog(),
                AhCycle = measurementValues.Item4 / 3600,
                CurrentCycle = _connection.GetCurrentChargeCycles(MeasurementInfo.MeasurementID),
                TotalCycles = MeasurementInfo.TotalCycles,
                Task = _connection.GetCurrentTask(MeasurementInfo.MeasurementID)
            };
        }

        public Tuple<List<double>, List<double>, List<double>> GetGraphData()
        {
            return _connection.GetGraphValues();
        }

        public List<ImpedancePart> GetImpedanceParts()
        {
            // Selects the keys of the cycling steps whose technique is exactly "EIS" (a
            // case-sensitive comparison). Only those steps are asked for impedance parts.
            var cyclicIndices = MeasurementInfo.CycliScanData
                .Where(c => c.Value.Tech.Equals("EIS"))
                .Select(c => c.Key)
                .ToList();
            return _connection.GetImpedanceParts(cyclicIndices);
        }

        public int GetNumberOfCycles()
        {
            var sqlQuery = $"SELECT MAX(usercycle) FROM measurementpart WHERE measurement_id={MeasurementInfo.MeasurementID}";
            return Utility.ConvertObjectToInt(RunQuery(sqlQuery));
        }

        public void RunQueryReader(string sqlQuery, Action<System.Data.SQLite.SQLiteDataReader> func)
        {
            _connection.RunQueryReader(sqlQuery, func);
        }

        public object? RunQuery(string sqlQuery)
        {
            return _connection.RunQuery(sqlQuery);
        }

        public bool ColumnExistsInTable(string tableName, string columnName)
        {
            return _connection.ColumnExistsInTable(tableName, columnName);
        }

        /// <summary>
        /// The calculation connection is closed only if it was ever opened.
        /// </summary>
        public void CloseDatabases()
        {
            _connection.CloseDatabaseConnection();
            _calcConnection?.CloseDatabaseConnection();
        }

        #endregion

        public DataGraphObject GetDefaultDataGraphObject()
        {
            return Method.StartingDataGraphObject();
        }

        public List<DataGraphDisplay> GetDataGraphDisplays()
        {
            return Method.SupportedDataGraphDisplays;
        }

        public List<DataGraphTransform> GetDataGraphTransforms()
        {
            return Method.SupportedDataGraphTransforms;
        }

        public DataGraphObject GetDataGraphObject(DataGraphDisplay dataGraphDisplay, DataGraphTransform DataGraphTransform)
        {
            return Method.GetDataGraphObject(dataGraphDisplay, DataGraphTransform);
        }

        public DataRequest CreateDataRequest(DataGraphObject dataGraphObject)
        {
            return new DataRequest(dataGraphObject.X, dataGraphObject.Y, dataGraphObject.Z)
            {
                Active = IsActive,
                Channels = GetAnalogChannels(dataGraphObject),
            };
        }

        /// <summary>
        /// Non-analog graphs get no channels. Channels picked explicitly on the graph object win.
        /// Otherwise every channel from 1 to AnalogChannelCount is used, for example {1, 2, 3} when
        /// the highest channel recorded is 3. With no analog data at all the set is empty.
        /// </summary>
        private HashSet<int> GetAnalogChannels(DataGraphObject dataGraphObject)
        {
            if (dataGraphObject.Y != DataType.AnalogInputVoltage)
                return [];

            if (dataGraphObject.AnalogInputChannels.Count > 0)
                return dataGraphObject.AnalogInputChannels;

            HashSet<int> analogChannels = [];
            for (var i = 1; i <= AnalogChannelCount; i++)
                analogChannels.Add(i);

            return analogChannels;
        }

        public int AnalogChannelCount
        {
            get
            {
                if (_analogChannelCount != -1) return _analogChannelCount;

                var sqlQuery = $"SELECT Max(channel) FROM analog INNER JOIN point INNER JOIN measurementpart WHERE measurement_id={MeasurementInfo.MeasurementID} AND\r\n\t                                point.measurementpart_id = measurementpart.measurementpart_id AND analog.point_id = point.point_id";
                var queryOutput = RunQuery(sqlQuery);
                // A SQL MAX over no rows returns DBNull. That case is stored as 0, so a
                // measurement without analog data does not rerun the query.
                if (queryOutput is not null && queryOutput != DBNull.Value)
                    _analogChannelCount = Convert.ToInt32(queryOutput);
                else
                    _analogChannelCount = 0;

                return _analogChannelCount;
            }
        }

        public int MinPoint
        {
            get
            {
                // Cached the same way as AnalogChannelCount: 0 means no points and is cached.
                if (_minPoint != -1) return _minPoint;

                var sqlQuery = $"SELECT min(point_id) FROM point INNER JOIN measurementpart WHERE measurement_id={MeasurementInfo.MeasurementID}";
                var queryOutput = RunQuery(sqlQuery);
                if (queryOutput is not null && queryOutput != DBNull.Value)
                    _minPoint = Convert.ToInt32(queryOutput);
                else
                    _minPoint = 0;

                return _minPoint;
            }
        }

        public int MaxPoint
        {
            // Not cached, so every read queries the database. It returns -1 when the measurement
            // has no points.
            get
            {
                var sqlQuery = $"SELECT max(point_id) FROM point INNER JOIN measurementpart WHERE measurement_id={MeasurementInfo.MeasurementID}";
                var queryOutput = RunQuery(sqlQuery);
                if (queryOutput is not null && queryOutput != DBNull.Value)
                    return Convert.ToInt32(queryOutput);

                return -1;
            }
        }

        public int MaxRepeat
        {
            get
            {
                var sqlQuery = $"SELECT max(usercycle) FROM measurementpart WHERE measurement_id={MeasurementInfo.MeasurementID}";
                var queryOutput = RunQuery(sqlQuery);
                if (queryOutput is not null && queryOutput != DBNull.Value)
                    return Convert.ToInt32(queryOutput);

                return 0;
            }
        }

        public int MaxTask
        {
            get
            {
                var sqlQuery = $"SELECT max(level) FROM measurementpart WHERE measurement_id={MeasurementInfo.MeasurementID}";
                var queryOutput = RunQuery(sqlQuery);
                if (queryOutput is not null && queryOutput != DBNull.Value)
                    return Convert.ToInt32(queryOutput);

                return 0;
            }
        }

        public double Mass { get; set; }
        public double Density { get; set; }

        public List<int> DischargeTasks
        {
            get
            {
                // Only a non-empty result is cached. A measurement with no discharge steps reruns
                // the query on every access.
                if (_dischargeTasks.Count != 0) return _dischargeTasks;

                var querySql = "SELECT k FROM method WHERE v = 'DCH1:' or v = 'DCH2:'";
                List<string> dischargeTasks = [];
                RunQueryReader(querySql, reader =>
                {
                    while (reader.Read())
                        dischargeTasks.Add(Utility.ConvertObjectToString(reader.GetValue(0)));
                });
                _dischargeTasks = [];
                // Only the first run of digits in each key is parsed. A key without digits is
                // dropped.
                foreach (var task in dischargeTasks)
                    if (int.TryParse(RegexChargeTasks().Match(task).Value, out var result))
                        _dischargeTasks.Add(result);

                return _dischargeTasks;
            }
        }

        public List<int> DischargingTasks => GetDischargingTasks();

        /// <summary>
        /// Starting at each discharge task, collects tasks up to MaxTask until a charge task
        /// appears. If none appears, it wraps to task 1 and continues up to the start task.
        /// Example: discharge {3}, charge {1}, MaxTask 5 gives 3, 4, 5, then the wrap stops at 1,
        /// so the result is [3, 4, 5]. With discharge {2}, charge {4}, the forward run stops at 4
        /// and the wrap is skipped, so the result is [2, 3].
        /// </summary>
        private List<int> GetDischargingTasks()
        {
            if (_dischargingTasks.Count != 0) return _dischargingTasks;

            // The flag is set outside the loop. Once a charge task has been met, the wrap-around
            // is skipped for every later discharge task too.
            var hasChargeTaskBeenReached = false;
            foreach (var dischargeTask in DischargeTasks)
            {
                for (var i = dischargeTask; i <= MaxTask; i++)
                {
                    if (ChargeTasks.Contains(i))
                    {
                        hasChargeTaskBeenReached = true;
                        break;
                    }
                    _dischargingTasks.Add(i);
                }

                if (hasChargeTaskBeenReached) continue;

                for (var i = 1; i < dischargeTask; i++)
                {
                    if (ChargeTasks.Contains(i))
                        break;
                    _dischargingTasks.Add(i);
                }
            }
            return _dischargingTasks;
        }

        public List<int> ChargeTasks
        {
            get
            {
                // Same caching rule as DischargeTasks: an empty result is queried again next time.
                if (_chargeTasks.Count != 0) return _chargeTasks;

                var querySql = "SELECT k FROM method WHERE v = 'CH1:' or v = 'CH2:'";
                List<string> chargeTasks = [];
                RunQueryReader(querySql, reader =>
                {
                    while (reader.Read())
                        chargeTasks.Add(Utility.ConvertObjectToString(reader.GetValue(0)));
                });
                _chargeTasks = [];
                foreach (var task in chargeTasks)
                    if (int.TryParse(RegexChargeTasks().Match(task).Value, out var result))
                        _chargeTasks.Add(result);

                return _chargeTasks;
            }
        }

        public List<int> ChargingTasks => GetChargingTasks();

        /// <summary>
        /// Mirrors GetDischargingTasks with the roles swapped. Example: charge {1}, discharge {4},
        /// MaxTask 5 gives [1, 2, 3].
        /// </summary>
        private List<int> GetChargingTasks()
        {
            if (_chargingTasks.Count != 0) return _chargingTasks;

            var hasDischargeTaskBeenReached = false;
            foreach (var chargeTask in ChargeTasks)
            {
                for (var i = chargeTask; i <= MaxTask; i++)
                {
                    if (DischargeTasks.Contains(i))
                    {
                        hasDischargeTaskBeenReached = true;
                        break;
                    }
                    _chargingTasks.Add(i);
                }

                if (hasDischargeTaskBeenReached) continue;

                for (var i = 1; i < chargeTask; i++)
                {
                    if (DischargeTasks.Contains(i))
                        break;
                    _chargingTasks.Add(i);
                }
            }
            return _chargingTasks;
        }

        /// <summary>
        /// Prefers the end time already held in the measurement info. Otherwise it reads it from
        /// the database and stores it there when found, so later calls skip the query.
        /// </summary>
        public DateTime? GetMeasurementEndTime()
        {
            if (MeasurementInfo.EndTime.HasValue) return MeasurementInfo.EndTime;

            var sqlQuery = $"SELECT end_time FROM measurement WHERE measurement_id={MeasurementInfo.MeasurementID}";
            var endTime = Utility.ConvertObjectToDateTime(RunQuery(sqlQuery));
            if (endTime != null)
                MeasurementInfo.EndTime = endTime;
            return MeasurementInfo.EndTime;
        }

        /// <summary>
        /// Returns null when no analog input module is configured, or when the measurement info
        /// reports -1 for the temperature channel.
        /// </summary>
        private float? GetTemperatureFromAnalog()
        {
            if (MeasurementInfo.AnalogInputModule is null) return null;
            var channel = MeasurementInfo.GetTemperatureChannel();
            if (channel != -1) return _connection.GetAnalogOutputValues(channel);
            return null;
        }

        /// <summary>
        /// The data container gets the measurement's transform values for data and analog inputs,
        /// plus its cycling steps, which it needs when reading data.
        /// </summary>
        private DataContainer SetUpDataContainer()
        {
            var dataTransformValues = MeasurementInfo.DataTransformValues;
            var analogInputTransformValues = MeasurementInfo.AnalogTransformValues;
            return new DataContainer(dataTransformValues, analogInputTransformValues)
            {
                CycliScanTasks = MeasurementInfo.CycliScanData
            };
        }

        /// <summary>
        /// No method object is built for cycling measurements; every other measurement gets its
        /// method from the stored parameters.
        /// </summary>
        private Method? LoadMethod()
        {
            if (MeasurementInfo.IsCycliScanMethod()) return null;
            ProcedureHandler handler = new();
            return handler.GetMethod(MeasurementInfo.Parameters, deviceInfo: null, loadProperties: true);
        }

        /// <summary>
        /// Matches the first run of digits, which ChargeTasks and DischargeTasks use to pull a task
        /// number out of a method key.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex _regexChargeTasks = new(@"\d+");
        private static System.Text.RegularExpressions.Regex RegexChargeTasks() => _regexChargeTasks;
    }
}
