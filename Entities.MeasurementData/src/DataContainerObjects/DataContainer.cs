/*
 * Keeps measurement columns in memory, one ColumnData for each pair of column ID and analog
 * channel, and returns them raw or as derived series. Writers call AddData, which creates a column
 * the first time it is written. Readers call GetData with a DataType, which picks the source
 * columns, passes them to the transformation helpers, then applies any final log, sign or relative
 * transform that the type maps to. Capacity also needs task state: GetCapacity splits point IDs
 * into charging and discharging runs using MeasurementPointIDLookUpTable and CycliScanTasks, so
 * both must be filled before capacity is read.
 */
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.MeasurementData.DataContainerObjects.DataTransformations;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;

namespace Entities.MeasurementData.DataContainerObjects;

public class DataContainer
{
    /// <summary>
    /// Only GetTask is used here, to map a measurement point ID to its task ID, and a result of -1
    /// makes the capacity grouping skip that point.
    /// </summary>
    public readonly MeasurementPartIDLookUpTable MeasurementPointIDLookUpTable;
    private readonly DataTransformValues _dataTransformValues;
    private readonly AnalogInputTransformValues _analogInputTransformValues;
    /// <summary>
    /// Keyed by column ID and analog channel, so one column ID can hold separate data for each
    /// channel; every non-analog read in this class uses channel 0.
    /// </summary>
    private readonly Dictionary<(ColumnID, int), ColumnData> _storage;


    public DataContainer(DataTransformValues dataTransformValues, AnalogInputTransformValues analogInputTransformValues)
    {
        MeasurementPointIDLookUpTable = new MeasurementPartIDLookUpTable();
        _dataTransformValues = dataTransformValues;
        _analogInputTransformValues = analogInputTransformValues;
        _storage = new Dictionary<(ColumnID, int), ColumnData>();
        // Starts empty, so capacity reads throw KeyNotFoundException until the task of each
        // grouped point has been added.
        CycliScanTasks = new Dictionary<int, CycliScanTask>();
    }

    /// <summary>
    /// Defaults to 0 until set, and is passed unchanged to the per-weight and per-volume capacity
    /// calculations.
    /// </summary>
    internal double Mass { set; get; }
    internal double Density { get; set; }
    /// <summary>
    /// Indexed directly by the task IDs that the lookup table returns, so every ID other than -1
    /// must be present here.
    /// </summary>
    internal Dictionary<int, CycliScanTask> CycliScanTasks { set; get; }

    /// <summary>
    /// Creates the ColumnData on the first write for this column and channel, then hands the point
    /// list and both flags to it unchanged.
    /// </summary>
    internal void AddData(ColumnInfo columnInfo, int id, List<double> points, int lastPointID, bool overrideData = true,
        bool reducedData = false)
    {
        if (!_storage.TryGetValue((columnInfo.ColumnID, columnInfo.AnalogChannel), out var columnData))
        {
            columnData = new ColumnData(columnInfo);
            _storage.Add((columnInfo.ColumnID, columnInfo.AnalogChannel), columnData);
        }

        columnData.AddData(id, points, lastPointID, overrideData, reducedData);
    }

    /// <summary>
    /// Writes several point lists into one column in a single call, in the dictionary's enumeration
    /// order.
    /// </summary>
    internal void AddData(ColumnInfo columnInfo, Dictionary<int, List<double>> points,
        Dictionary<int, int> lastPointIDDictionary, bool overrideData = true, bool reducedData = false)
    {
        if (!_storage.TryGetValue((columnInfo.ColumnID, columnInfo.AnalogChannel), out var columnData))
        {
            columnData = new ColumnData(columnInfo);
            _storage.Add((columnInfo.ColumnID, columnInfo.AnalogChannel), columnData);
        }

        foreach (var point in points)
        {
            // An ID missing from lastPointIDDictionary is passed as -1 instead of throwing.
            var lastPointID = lastPointIDDictionary.TryGetValue(point.Key, out var value) ? value : -1;
            columnData.AddData(point.Key, point.Value, lastPointID, overrideData, reducedData);
        }
    }

    /// <summary>
    /// Returns -1 when nothing has been stored for this column and channel, the same sentinel the
    /// batch AddData passes for a missing last point ID.
    /// </summary>
    internal int GetLastMeasurementPointID(ColumnInfo columnInfo, int measurementPointID)
    {
        if (!_storage.TryGetValue((columnInfo.ColumnID, columnInfo.AnalogChannel), out var columnData))
        {
            return -1;
        }

        return columnData.GetLastMeasurementPointID(measurementPointID);
    }

    /// <summary>
    /// An unknown column gives an empty list rather than null, so callers can enumerate the result
    /// without checking.
    /// </summary>
    internal List<int> GetDataIDs(ColumnInfo columnInfo)
    {
        if (!_storage.TryGetValue((columnInfo.ColumnID, columnInfo.AnalogChannel), out var columnData))
        {
            return new List<int>();
        }

        return columnData.GetDataIDs();
    }

    /// <summary>
    /// Returns an empty list for a column that was never written, which is how the derived series
    /// further down behave once the fit columns are removed.
    /// </summary>
    public List<double> GetData(ColumnInfo columnInfo, List<int> ids)
    {
        if (!_storage.TryGetValue((columnInfo.ColumnID, columnInfo.AnalogChannel), out var columnData))
        {
            return new List<double>();
        }

        // Copying into a HashSet folds duplicate IDs into one, so asking for [3, 3] reads point 3
        // only once.
        var hashSetIDs = new HashSet<int>();
        foreach (var id in ids)
        {
            hashSetIDs.Add(id);
        }

        return columnData.GetData(hashSetIDs);
    }

    /// <summary>
    /// Maps a DataType to its source columns and calculation. Raw types read the given columnID,
    /// while the impedance, energy and fit types read fixed columns and ignore columnID. Only the
    /// analog channel types use the channel argument.
    /// </summary>
    public List<double> GetData(DataType dataType, ColumnID columnID, List<int> mpids, int channel = 0)
    {
        var data = new List<double>();
        switch (dataType)
        {
            // time
            case DataType.Time:
            case DataType.RelativeTime:
            // potential+current
            case DataType.Potential:
            case DataType.Current:
            case DataType.LogCurrent:
            case DataType.Current2:
            case DataType.Power:
            case DataType.Energy:
            case DataType.AnalogInputPotential:
            case DataType.AnalogInputCurrent:
            case DataType.AnalogInputTime:
            case DataType.Charge:
            // impedance, fit and cycle columns as stored
            case DataType.Z1:
            case DataType.Rs:
            case DataType.NegativeZ2:
            case DataType.Frequency:
            case DataType.LogFrequency:
            case DataType.THD:
            case DataType.TLE:
            case DataType.FitZ1:
            case DataType.FitNegativeZ2:
            case DataType.FitFrequency:
            case DataType.FitLogFrequency:
            case DataType.KKZ1:
            case DataType.KKNegativeZ2:
            case DataType.KKLogFrequency:
            case DataType.EnergyCharge:
            case DataType.EnergyDischarge:
            case DataType.CsCycle:
                // These are stored values returned as they are, always from channel 0 whatever
                // channel was passed.
                data = GetData(new ColumnInfo(columnID, 0), mpids);
                break;
            case DataType.AnalogInputVoltage:
            case DataType.AnalogInputTemperature:
                // The one case that reads the caller's channel, so two analog inputs under the
                // same column ID stay apart.
                data = GetData(new ColumnInfo(columnID, channel), mpids);
                break;
            case DataType.CurrentDensity:
            case DataType.LogCurrentDensity:
                // Both current density types share this calculation, so any difference between
                // them can come only from the final transformation step.
                data = PotentialCurrentTransformations.CalculateCurrentDensity(GetData(new ColumnInfo(columnID, 0), mpids), _dataTransformValues.ElectrodeAreaValid);
                break;
            case DataType.PotentialCorrection:
                data = PotentialCurrentTransformations.CalculatePotentialCorrection(GetData(new ColumnInfo(columnID, 0), mpids), _dataTransformValues.PotentialCorrection);
                break;
            case DataType.Capacity:
                data = GetCapacity(columnID, mpids);
                break;
            case DataType.ZAbsolute:
            case DataType.LogZAbsolute:
                // Reads the Z1 and Z2 columns whatever columnID was passed; the Log variant shares
                // this case, so its difference comes only from the mapper step below.
                data = ImpedanceDataTransformations.CalculateAbsoluteImpedance(GetData(new ColumnInfo(ColumnID.Z1, 0), mpids), GetData(new ColumnInfo(ColumnID.Z2, 0), mpids));
                break;
            case DataType.Phase:
                data = ImpedanceDataTransformations.CalculatePhase(GetData(new ColumnInfo(ColumnID.Z1, 0), mpids), GetData(new ColumnInfo(ColumnID.Z2, 0), mpids));
                break;
            case DataType.Cs:
                data = ImpedanceDataTransformations.CalculateCapacitance(GetData(new ColumnInfo(ColumnID.Z2, 0), mpids), GetData(new ColumnInfo(ColumnID.F, 0), mpids));
                break;
            case DataType.Y1:
                data = ImpedanceDataTransformations.CalculateAdmittancePrime(GetData(new ColumnInfo(ColumnID.Z1, 0), mpids), GetData(new ColumnInfo(ColumnID.Z2, 0), mpids));
                break;
            case DataType.Y2:
                data = ImpedanceDataTransformations.CalculateAdmittanceDoublePrime(GetData(new ColumnInfo(ColumnID.Z1, 0), mpids), GetData(new ColumnInfo(ColumnID.Z2, 0), mpids));
                break;
            case DataType.Epsilon1:
            case DataType.LogEpsilon1:
                data = ImpedanceDataTransformations.CalculatePermittivityPrime(GetData(new ColumnInfo(ColumnID.Z1, 0), mpids), GetData(new ColumnInfo(ColumnID.Z2, 0), mpids), GetData(new ColumnInfo(ColumnID.F, 0), mpids),
                    _dataTransformValues.ReferenceCapacityValid);
                break;
            case DataType.Epsilon2:
            case DataType.LogEpsilon2:
                data = ImpedanceDataTransformations.CalculatePermittivityDoublePrime(GetData(new ColumnInfo(ColumnID.Z1, 0), mpids), GetData(new ColumnInfo(ColumnID.Z2, 0), mpids), GetData(new ColumnInfo(ColumnID.F, 0), mpids),
                    _dataTransformValues.ReferenceCapacityValid);
                break;
            case DataType.TanDelta:
                data = ImpedanceDataTransformations.CalculateTanDelta(GetData(new ColumnInfo(ColumnID.Z1, 0), mpids), GetData(new ColumnInfo(ColumnID.Z2, 0), mpids), GetData(new ColumnInfo(ColumnID.F, 0), mpids),
                    _dataTransformValues.ReferenceCapacityValid);
                break;
            case DataType.CsC0:
                data = ImpedanceDataTransformations.CalculateCapacitanceOverReferenceCapacity(GetData(new ColumnInfo(ColumnID.Z2, 0), mpids), GetData(new ColumnInfo(ColumnID.F, 0), mpids), _dataTransformValues.ReferenceCapacityValid);
                break;
            case DataType.Cole1:
                data = ImpedanceDataTransformations.CalculateColePrime(GetData(new ColumnInfo(ColumnID.Z1, 0), mpids), GetData(new ColumnInfo(ColumnID.Z2, 0), mpids), GetData(new ColumnInfo(ColumnID.F, 0), mpids));
                break;
            case DataType.Cole2:
                data = ImpedanceDataTransformations.CalculateColeDoublePrime(GetData(new ColumnInfo(ColumnID.Z1, 0), mpids), GetData(new ColumnInfo(ColumnID.Z2, 0), mpids), GetData(new ColumnInfo(ColumnID.F, 0), mpids));
                break;
            // data transformations
            case DataType.Cycle:
                // Yields a running index 1, 2, …, n with one entry per Qc value; for example, 3 Qc
                // entries give [1, 2, 3].
                var count = GetData(new ColumnInfo(ColumnID.Qc, 0), mpids).Count;
                for (var i = 1; i <= count; i++)
                {
                    data.Add(i);
                }

                break;
            case DataType.ChargeCapacity:
                // ChargeCapacity reuses the charge capacity of the Qc column.
                data = EnergyDataTransformations.CalculateChargeCapacity(GetData(new ColumnInfo(ColumnID.Qc, 0), mpids));
                break;
            case DataType.DischargeCapacity:
                data = EnergyDataTransformations.CalculateDischargeCapacity(GetData(new ColumnInfo(ColumnID.Qd, 0), mpids));
                break;
            case DataType.ChargeCapacityWeight:
                // Uses the current Mass value, so Mass must be set before these per-weight and
                // per-volume series are read.
                data = EnergyDataTransformations.CalculateChargeCapacityPerWeight(GetData(new ColumnInfo(ColumnID.Qc, 0), mpids), Mass);
                break;
            case DataType.DischargeCapacityWeight:
                data = EnergyDataTransformations.CalculateDischargeCapacityPerWeight(GetData(new ColumnInfo(ColumnID.Qd, 0), mpids), Mass);
                break;
            case DataType.ChargeCapacityVolume:
                data = EnergyDataTransformations.CalculateChargeCapacityPerVolume(GetData(new ColumnInfo(ColumnID.Qc, 0), mpids), Mass, Density);
                break;
            case DataType.DischargeCapacityVolume:
                data = EnergyDataTransformations.CalculateDischargeCapacityPerVolume(GetData(new ColumnInfo(ColumnID.Qd, 0), mpids), Mass, Density);
                break;
            case DataType.EnergyEfficiency:
                data = EnergyDataTransformations.CalculateEnergyEfficiency(GetData(new ColumnInfo(ColumnID.Ud, 0), mpids), GetData(new ColumnInfo(ColumnID.Uc, 0), mpids));
                break;
            case DataType.ChargeEfficiency:
                data = EnergyDataTransformations.CalculateChargeEfficiency(GetData(new ColumnInfo(ColumnID.Qd, 0), mpids), GetData(new ColumnInfo(ColumnID.Qc, 0), mpids));
                break;
            case DataType.DeltaQDeltaE:
                // Combines the requested column with the Q column, so the caller chooses the
                // potential column through columnID.
                data = EnergyDataTransformations.CalculateDeltaQDeltaE(GetData(new ColumnInfo(columnID, 0), mpids), GetData(new ColumnInfo(ColumnID.Q, 0), mpids));
                break;
            // fitting Daten
            case DataType.FitLogZAbsolute:
                // Same calculations as the measured impedance cases, but fed from the fit columns;
                // after RemoveFittingDataFromContainer these column reads return empty lists.
                data = ImpedanceDataTransformations.CalculateAbsoluteImpedance(GetData(new ColumnInfo(ColumnID.FitZ1, 0), mpids), GetData(new ColumnInfo(ColumnID.FitZ2, 0), mpids));
                break;
            case DataType.FitPhase:
                data = ImpedanceDataTransformations.CalculatePhase(GetData(new ColumnInfo(ColumnID.FitZ1, 0), mpids), GetData(new ColumnInfo(ColumnID.FitZ2, 0), mpids));
                break;
            case DataType.FitY1:
                data = ImpedanceDataTransformations.CalculateAdmittancePrime(GetData(new ColumnInfo(ColumnID.FitZ1, 0), mpids), GetData(new ColumnInfo(ColumnID.FitZ2, 0), mpids));
                break;
            case DataType.FitY2:
                data = ImpedanceDataTransformations.CalculateAdmittanceDoublePrime(GetData(new ColumnInfo(ColumnID.FitZ1, 0), mpids), GetData(new ColumnInfo(ColumnID.FitZ2, 0), mpids));
                break;
            // Undefined leaves data as the empty list created at the top.
            case DataType.Undefined:
                break;
            default:
                // Any type without a case fails loudly instead of returning an empty series.
                throw new NotSupportedException($"Cannot find data for {dataType} and columnID {columnID}");
        }

        // final data transformations = from the things above!
        var hasDataTransformation = dataType.ColumnTransformationMapper();
        if (hasDataTransformation != ColumnTransformation.CTF_None)
        {
            return TransformColumnData(hasDataTransformation, data);
        }

        return data;
    }

    /// <summary>
    /// Drops only the three fit columns on channel 0; removing a key that is not present does
    /// nothing, so repeated calls are harmless.
    /// </summary>
    public void RemoveFittingDataFromContainer()
    {
        _storage.Remove((ColumnID.FitF, 0));
        _storage.Remove((ColumnID.FitZ1, 0));
        _storage.Remove((ColumnID.FitZ2, 0));
    }


    /// <summary>
    /// Any transformation value not matched below returns the input list itself, unchanged.
    /// </summary>
    private static List<double> TransformColumnData(ColumnTransformation columnTransformation, List<double> input)
    {
        return columnTransformation switch
        {
            ColumnTransformation.CTF_Log => GenericTransformations.CalculateLogValue(input),
            ColumnTransformation.CTF_Negative => GenericTransformations.CalculateNegativeValue(input),
            ColumnTransformation.CTF_Relative => GenericTransformations.CalculateRelativeValues(input),
            _ => input,
        };
    }


    /// <summary>
    /// Builds one continuous capacity series by running the charge, discharge or plain charge
    /// calculation on each run of points and concatenating the results in run order.
    /// </summary>
    private List<double> GetCapacity(ColumnID columnID, List<int> mpids)
    {
        var orderedTupleList = GroupMPIdsOnChargingDischarging(mpids);

        var result = new List<double>();
        foreach (var (state, ids) in orderedTupleList)
        {
            // Each run is read separately, so every run's calculation starts from its own first
            // point.
            var data = GetData(new ColumnInfo(columnID, 0), ids);

            switch (state)
            {
                case State.Charging:
                    result.AddRange(CapacityTransformations.CalculateCapacityChargeTask(data));
                    break;
                case State.Discharging:
                    result.AddRange(CapacityTransformations.CalculateCapacityDischargeTask(data));
                    break;
                // Covers the None state, meaning points read before the first charging or
                // discharging task.
                default:
                    result.AddRange(EnergyDataTransformations.CalculateChargeCapacity(data));
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Splits the IDs into runs that keep their input order. A new run starts only when the task
    /// changes between charging and discharging, and points of other tasks join the current run.
    /// Example: 1 neutral, 2 and 3 charging, 4 discharging, 5 neutral gives (None,[1]),
    /// (Charging,[2,3]), (Discharging,[4,5]).
    /// </summary>
    private List<Tuple<State, List<int>>> GroupMPIdsOnChargingDischarging(List<int> mpids)
    {
        // needed to calculate continuos data (capacity)
        var result = new List<Tuple<State, List<int>>>();
        var ids = new List<int>();
        // charging, discharging, neither
        var prevState = State.None;
        foreach (var mpid in mpids)
        {
            var taskID = MeasurementPointIDLookUpTable.GetTask(mpid);
            // Points without a task are dropped here, so the capacity series can be shorter than
            // the input IDs.
            if (taskID == -1)
            {
                continue;
            }

            // Throws KeyNotFoundException if the task ID is missing from CycliScanTasks.
            if (CycliScanTasks[taskID].IsCharging)
            {
                // prevState is None only before the first charging or discharging point, so when
                // the first ID is already charging, an empty (None, []) run is added first.
                if (prevState is State.None or State.Discharging)
                {
                    result.Add(new Tuple<State, List<int>>(prevState, ids));
                    ids = new List<int>();
                }

                prevState = State.Charging;
                ids.Add(mpid);
            }
            else if (CycliScanTasks[taskID].IsDischarging)
            {
                if (prevState is State.None or State.Charging)
                {
                    result.Add(new Tuple<State, List<int>>(prevState, ids));
                    ids = new List<int>();
                }

                prevState = State.Discharging;
                ids.Add(mpid);
            }
            else
            {
                // A task that neither charges nor discharges leaves prevState unchanged, so its
                // points are counted in the run before them.
                ids.Add(mpid);
            }
        }

        // The last run is always added, so empty input gives one run, (None, []).
        result.Add(new Tuple<State, List<int>>(prevState, ids));

        return result;
    }

    /// <summary>
    /// Labels each run for GetCapacity; None stands for the points read before any charging or
    /// discharging task.
    /// </summary>
    private enum State
    {
        None,
        Charging,
        Discharging,
    }
}
