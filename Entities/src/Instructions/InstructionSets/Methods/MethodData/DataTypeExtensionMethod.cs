/*
 * Central lookup for DataType metadata: unit strings, display descriptions, combined graph and
 * table labels, mapping of fitted types back to their measured counterparts, and log detection. It
 * also publishes the DataTypes offered by analysis tables and graphs, and rejects graph selections
 * that mix transient, impedance and battery-cycle quantities. The label builders call
 * DescriptionMapper and one of two unit mappers. The mappers throw ArgumentOutOfRangeException for
 * any DataType they do not list, so a new DataType must be added to every switch it can reach.
 */
using System.Runtime.InteropServices;

namespace Entities.Instructions.InstructionSets.Methods.MethodData;

public static class DataTypeExtensionMethod
{
    /// <summary>
    /// Builds the graph list: Undefined first, then every entry of the table list in the same
    /// order, so the 30 table entries give 31 entries here. It is called once, from the static
    /// initializer of _analysisSupportedDataTypesGraph, and copies the table contents at that
    /// moment rather than keeping a reference to the list.
    /// </summary>
    private static List<Enum> GetDataTypes()
    {
        Enum firstValue = DataType.Undefined;

        List<Enum> secondList = _analysisSupportedDataTypesTable;

        // SetCount extends the list to its final length with null slots, so the span below can be
        // written by index without Add calls.
        int size = 1 + secondList.Count;
        List<Enum> combinedList = new List<Enum>(size);
        CollectionsMarshal.SetCount(combinedList, size);
        Span<Enum> target = CollectionsMarshal.AsSpan(combinedList);

        int index = 0;
        target[index++] = firstValue;

        // The copy goes into the slice after Undefined, which has exactly secondSpan.Length slots
        // because size was computed from the same count.
        Span<Enum> secondSpan = CollectionsMarshal.AsSpan(secondList);
        secondSpan.CopyTo(target.Slice(index, secondSpan.Length));
        index += secondSpan.Length;

        return combinedList;
    }

    /// <summary>
    /// Returns the <seealso cref="DataType"/>s supported by the analysis tables</summary>
    public static List<Enum> GetAnalysisSupportedDataTypesTables() => _analysisSupportedDataTypesTable;

    /// <summary>
    /// Returns the <seealso cref="DataType"/>s supported by the analysis graphs</summary>
    public static List<Enum> GetAnalysisSupportedDataTypesGraphs() => _analysisSupportedDataTypesGraph;
    
    /// <summary>
    /// Returns a string displaying the unit of the <seealso cref="DataType"/></summary>
    public static string UnitMapper(DataType dataType)
    {
        // Time types give the clock format hh:mm:ss here, which the graph labels use;
        // UnitMapperAdjusted replaces it with s for tables. Undefined, TanDelta and Cycle map to
        // an empty string, which makes the label builders leave out the parenthesised unit, and
        // any DataType not listed throws.
        return dataType switch
        {
            DataType.Current or DataType.LogCurrent or DataType.Current2 or DataType.AnalogInputCurrent => "A",

            DataType.CurrentDensity or DataType.LogCurrentDensity => "A/cm²",

            DataType.Time or DataType.RelativeTime or DataType.AnalogInputTime => "hh:mm:ss",

            DataType.Potential or DataType.PotentialCorrection or DataType.AnalogInputVoltage or DataType.AnalogInputPotential or DataType.Ocv => "V",

            DataType.AnalogInputTemperature => "°C",

            DataType.Charge => "C",

            DataType.Capacity => "Ah",

            DataType.PolarizationResistance or DataType.Z1 or DataType.NegativeZ2 or DataType.ZAbsolute or DataType.LogZAbsolute or DataType.Rs or DataType.FitZ1 or DataType.KKZ1 or DataType.FitNegativeZ2 or DataType.KKNegativeZ2 or DataType.FitLogZAbsolute => "Ohm",

            DataType.CsC0 => "Cs/C0",

            DataType.Cs or DataType.Cole1 or DataType.Cole2 or DataType.CsCycle => "F",

            DataType.Phase or DataType.FitPhase => "°",

            DataType.Frequency or DataType.LogFrequency or DataType.KKLogFrequency or DataType.FitFrequency or DataType.FitLogFrequency => "Hz",

            DataType.Y1 or DataType.Y2 or DataType.FitY1 or DataType.FitY2 => "S",

            DataType.CorrosionRate => "mm/y",

            DataType.DeltaTimeDeltaE => "s/V",

            DataType.Epsilon1 or DataType.Epsilon2 or DataType.LogEpsilon1 or DataType.LogEpsilon2 => "F/m",

            DataType.Energy or DataType.EnergyCharge or DataType.EnergyDischarge => "J",

            DataType.Power => "W",

            DataType.ChargeCapacityVolume or DataType.DischargeCapacityVolume => "Ah/cm³",

            DataType.ChargeCapacityWeight or DataType.DischargeCapacityWeight => "Ah/g",

            DataType.ChargeCapacity or DataType.DischargeCapacity => "Ah",

            DataType.THD or DataType.TLE or DataType.EnergyEfficiency or DataType.ChargeEfficiency => "%",

            DataType.DeltaQDeltaE => "Ah/V",

            DataType.Undefined or DataType.TanDelta or DataType.Cycle => string.Empty,
            _ => throw new ArgumentOutOfRangeException($"could not map to unit: {dataType}")
        };
    }

    /// <summary>
    /// A different unit mapper in case a unit is ambiguous</summary>
    private static string UnitMapperAdjusted(DataType dataType)
    {
        // Only the three time types differ here; everything else, including the exception for
        // unlisted types, comes from UnitMapper.
        return dataType switch
        {
            DataType.Time or DataType.RelativeTime or DataType.AnalogInputTime => "s",

            _ => UnitMapper(dataType)
        };
    }

    /// <summary>
    /// Returns a string displaying the description of the <seealso cref="DataType"/></summary>
    public static string DescriptionMapper(this DataType dataType)
    {
        // Fitted types get a leading asterisk, KK types a KK prefix, and PotentialCorrection a
        // trailing asterisk. Several types share one text, for example ChargeCapacity and
        // ChargeCapacityVolume both give Charge capacity, so the text alone cannot tell them
        // apart. Unlisted types throw.
        return dataType switch
        {
            DataType.Current or DataType.AnalogInputCurrent => "Current",
            DataType.CurrentDensity => "Current density",
            DataType.Current2 => "WE2 current",
            DataType.LogCurrent => "log(current)",
            DataType.LogCurrentDensity => "log(current density)",
            DataType.Time or DataType.RelativeTime or DataType.AnalogInputTime => "Time",
            DataType.Potential or DataType.AnalogInputPotential => "Potential",
            DataType.PotentialCorrection => "Potential*",
            DataType.Charge => "Charge",
            DataType.Capacity => "Capacity",
            DataType.Z1 => "Z'",
            DataType.FitZ1 => "*Z'",
            DataType.KKZ1 => "KK Z'",
            DataType.NegativeZ2 => "-Z''",
            DataType.FitNegativeZ2 => "*-Z''",
            DataType.KKNegativeZ2 => "KK -Z''",
            DataType.ZAbsolute => "|Z|",
            DataType.LogZAbsolute => "log(|Z|)",
            DataType.FitLogZAbsolute => "*log(|Z|)",
            DataType.PolarizationResistance => "Rp",
            DataType.Rs => "Rs",
            DataType.Cs => "Cs",
            DataType.Phase => "Phase",
            DataType.FitPhase => "*Phase",
            DataType.Frequency => "frequency",
            DataType.LogFrequency or DataType.KKLogFrequency => "log(frequency)",
            DataType.FitFrequency => "*frequency",
            DataType.FitLogFrequency => "*log(frequency)",
            DataType.Y1 => "Y'",
            DataType.FitY1 => "*Y'",
            DataType.Y2 => "Y''",
            DataType.FitY2 => "*Y''",
            DataType.THD => "THD",
            DataType.TLE => "TLE",
            DataType.CorrosionRate => "Corrosion rate",
            DataType.DeltaTimeDeltaE => "∆t/∆E",
            DataType.TanDelta => "Tan(δ)",
            DataType.CsC0 => "Cs/C0",
            DataType.Epsilon1 => "ε'",
            DataType.Epsilon2 => "ε''",
            DataType.LogEpsilon1 => "log(ε')",
            DataType.LogEpsilon2 => "log(ε'')",
            DataType.Cole1 => "Y'/ω",
            DataType.Cole2 => "Y''/ω",
            DataType.AnalogInputTemperature => "AnIn temperature",
            DataType.AnalogInputVoltage => "AnIn voltage",
            DataType.Cycle => "Cycle",
            DataType.Power => "Power",
            DataType.Energy => "Energy",
            DataType.EnergyCharge => "Charge energy",
            DataType.EnergyDischarge => "Discharge energy",
            DataType.CsCycle => "Capacitance",
            DataType.EnergyEfficiency => "Energy efficiency",
            DataType.ChargeEfficiency => "Charge efficiency",
            DataType.ChargeCapacity or DataType.ChargeCapacityVolume => "Charge capacity",
            DataType.ChargeCapacityWeight => "Gravimetric charge capacity",
            DataType.DischargeCapacity or DataType.DischargeCapacityVolume => "Discharge capacity",
            DataType.DischargeCapacityWeight => "Gravimetric discharge capacity",
            DataType.DeltaQDeltaE => "∆Q/∆E",
            DataType.Ocv => "OCV",
            DataType.Undefined => $"",
            _ => throw new ArgumentOutOfRangeException($"could not map to label: {dataType}")
        };
    }

    /// <summary>
    /// Returns a formatted the name of the <seealso cref="DataType"/> including description and unit, used in graph labels e.g: "Current (A)"
    /// </summary>
    public static string CreateLabelGraph(DataType dataType)
    {
        // Undefined returns at once. For any other type, both mappers throw on unlisted values, so
        // this method throws too.
        if (dataType == DataType.Undefined)
        {
            return string.Empty;
        }

        string label = DescriptionMapper(dataType);

        string unit = UnitMapper(dataType);

        // For example, Current gives Current (A), Time gives Time (hh:mm:ss), and TanDelta, whose
        // unit is empty, gives just Tan(δ).
        return unit != string.Empty ? label + " (" + unit + ")" : label;
    }

    /// <summary>
    /// Returns a formatted the name of the <seealso cref="DataType"/> including description and unit, used in table headers e.g: "Current (A)"
    /// </summary>
    public static string CreateLabelTable(this DataType dataType)
    {
        if (dataType == DataType.Undefined)
        {
            return string.Empty;
        }

        string label = DescriptionMapper(dataType);

        string unit = UnitMapperAdjusted(dataType);

        // This is the same as the graph label except for time types: Time gives Time (s) here.
        return unit != string.Empty ? label + " (" + unit + ")" : label;
    }

    /// <summary>
    /// Converts a fitted <seealso cref="DataType"/> to its standard <seealso cref="DataType"/>, e.g. FitZ1 -> Z1</summary>
    public static DataType ConvertFittingDataTypeToStandard(this DataType dataType)
    {
        // Only the eight fitted types and Undefined are accepted; for example, FitLogFrequency
        // gives LogFrequency. Standard types such as Z1, and the KK types, throw instead of
        // passing through, so callers may pass only fitted types or Undefined.
        switch (dataType)
        {
            case DataType.FitZ1:
                return DataType.Z1;
            case DataType.FitNegativeZ2:
                return DataType.NegativeZ2;
            case DataType.FitFrequency:
                return DataType.Frequency;
            case DataType.FitLogZAbsolute:
                return DataType.LogZAbsolute;
            case DataType.FitY1:
                return DataType.Y1;
            case DataType.FitY2:
                return DataType.Y2;
            case DataType.FitLogFrequency:
                return DataType.LogFrequency;
            case DataType.FitPhase:
                return DataType.Phase;
            case DataType.Undefined:
                return DataType.Undefined;

            default:
                throw new ArgumentOutOfRangeException($"Fitted dataType has no standard DataType: {dataType}");
        }
    }

    /// <summary>
    /// Returns true if the given <seealso cref="DataType"/> is a log <seealso cref="DataType"/></summary>
    public static bool IsLogDataType(DataType dataType)
    {
        // These are the same nine types that ColumnTransformationMapper sends to CTF_Log, so a new
        // log type has to be added to both.
        if (dataType is DataType.LogCurrent
            or DataType.LogCurrentDensity
            or DataType.LogFrequency
            or DataType.KKLogFrequency
            or DataType.LogZAbsolute
            or DataType.LogEpsilon1
            or DataType.LogEpsilon2
            or DataType.FitLogZAbsolute
            or DataType.FitLogFrequency)
        {
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// Built at type initialization and returned as this same instance by
    /// GetAnalysisSupportedDataTypesTables. A change a caller makes to it is therefore seen by
    /// every later caller, but not by the graph list, which was copied from it once. Its three
    /// blocks match the transient, impedance and battery-cycle groups below, except that
    /// RelativeTime is only in the transient group.
    /// </summary>
    private static readonly List<Enum> _analysisSupportedDataTypesTable = new(new Enum[]
        {
            (DataType.Time),
      
            (DataType.Current),
            (DataType.CurrentDensity),
            (DataType.Potential),
            (DataType.Charge),
            (DataType.Capacity),

            (DataType.AnalogInputTemperature),
            (DataType.AnalogInputVoltage),
   
            (DataType.Energy),
            (DataType.Power),
            (DataType.DeltaQDeltaE),
      
            (DataType.Frequency),
            (DataType.LogFrequency),
            (DataType.Z1),
            (DataType.NegativeZ2),
            (DataType.ZAbsolute),
            (DataType.LogZAbsolute),
            (DataType.Phase),
            (DataType.TLE),
            (DataType.THD),

            (DataType.Cycle),
            (DataType.CsCycle),
            (DataType.EnergyCharge),
            (DataType.EnergyDischarge),
            (DataType.EnergyEfficiency),
            (DataType.ChargeEfficiency),
            (DataType.ChargeCapacity),
            (DataType.DischargeCapacity),
            (DataType.ChargeCapacityWeight),
            (DataType.DischargeCapacityWeight),
    });

    /// <summary>
    /// Static field initializers run in textual order, so this one runs after
    /// _analysisSupportedDataTypesTable has been built. If it were placed above that field,
    /// GetDataTypes would read a null list and throw on Count during type initialization.
    /// </summary>
    private static readonly List<Enum> _analysisSupportedDataTypesGraph = GetDataTypes();


    /// <summary>
    /// Returns false if the given dataTypes list contains invalid combinations</summary>
    public static bool CheckGraphCompatibility(this HashSet<DataType> dataTypes)
    {
        // Each flag is true when the selection shares at least one type with that group. Types in
        // no group, such as Undefined or Rs, never set a flag, and an empty set returns true.
        bool hasTransients = _transientGroup.Intersect(dataTypes).Any();
        bool hasSpectra = _impedanceGroup.Intersect(dataTypes).Any();
        bool hasBatteryCycle = _batteryCycleGroup.Intersect(dataTypes).Any();

        // Together, the three pairwise checks allow at most one group per graph: {Time, Z1} fails
        // here, while {Time, Current, RelativeTime} passes.
        if (hasTransients && hasSpectra)
        {
            return false;
        }

        if (hasTransients && hasBatteryCycle)
        {
            return false;
        }

        if (hasSpectra && hasBatteryCycle)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// These three sets are used only by CheckGraphCompatibility; a type outside all of them never
    /// causes a rejection.
    /// </summary>
    private static readonly HashSet<DataType> _transientGroup = new()
    {
        DataType.Time, DataType.RelativeTime, DataType.Current, DataType.CurrentDensity, DataType.Potential,
        DataType.Charge, DataType.Capacity, DataType.AnalogInputTemperature, DataType.AnalogInputVoltage, DataType.Energy,
        DataType.Power, DataType.DeltaQDeltaE
    };

    private static readonly HashSet<DataType> _impedanceGroup = new()
    {
        DataType.Frequency, DataType.LogFrequency, DataType.Z1, DataType.NegativeZ2, DataType.ZAbsolute,
        DataType.LogZAbsolute, DataType.Phase, DataType.TLE, DataType.THD
    };

    private static readonly HashSet<DataType> _batteryCycleGroup = new()
    {
        DataType.Cycle, DataType.CsCycle, DataType.EnergyCharge, DataType.EnergyDischarge, DataType.EnergyEfficiency,
        DataType.ChargeEfficiency, DataType.ChargeCapacity, DataType.DischargeCapacity, DataType.ChargeCapacityWeight,
        DataType.DischargeCapacityWeight
    };
}
