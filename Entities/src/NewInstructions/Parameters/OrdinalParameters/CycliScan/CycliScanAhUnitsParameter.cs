/*
 * Defines CycliScan unit and option parameters: charge, clock, counter, current, potential,
 * exit-on-threshold and frequency. Each holds a fixed static list and copies itself by passing the
 * list and selected index to its copy constructor. Unlike the method parameters, none of these
 * constructors set EnumType. Lookups that depend on EnumType, such as the one in
 * CurrentRangeParameter.LoadProperties, would find it null here unless the base class sets it.
 * None of these classes override GetCommArrayValue.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.NewInstructions.Parameters.OrdinalParameters;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanAhUnitsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Options run Coul, mAh, Ah, Cn, so index 0 (the first option) is CSAH_Coul.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(4)
    {
        CycliScanAhUnits.CSAH_Coul,
        CycliScanAhUnits.CSAH_mAh,
        CycliScanAhUnits.CSAH_Ah,
        CycliScanAhUnits.CSAH_Cn,
    };

    public CycliScanAhUnitsParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
    }

    public CycliScanAhUnitsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        // A null list becomes an empty one, so OrdinalList never holds null after copying.
        OrdinalList = ordinalList ?? [];
    }

    public override object DeepCopy() => new CycliScanAhUnitsParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}

public class CycliScanClockParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Index 0 is CSC_Start and index 1 is CSC_Runtime.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(2)
    {
        CycliScanClock.CSC_Start,
        CycliScanClock.CSC_Runtime,
    };

    public CycliScanClockParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
    }

    public CycliScanClockParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
    }

    public override object DeepCopy() => new CycliScanClockParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}

public class CycliScanCounterParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSCT_Select comes first, so it is the option at index 0.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(4)
    {
        CycliScanCounter.CSCT_Select,
        CycliScanCounter.CSCT_Count0,
        CycliScanCounter.CSCT_CountPlus1,
        CycliScanCounter.CSCT_LoopMin1,
    };

    public CycliScanCounterParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
    }

    public CycliScanCounterParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
    }

    public override object DeepCopy() => new CycliScanCounterParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}

public class CycliScanCurrentUnitsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Current units run from A down to nA, with CSCU_A at index 0.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(4)
    {
        CycliScanCurrentUnits.CSCU_A,
        CycliScanCurrentUnits.CSCU_mA,
        CycliScanCurrentUnits.CSCU_uA,
        CycliScanCurrentUnits.CSCU_nA,
    };

    public CycliScanCurrentUnitsParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
    }

    public CycliScanCurrentUnitsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
    }

    public override object DeepCopy() => new CycliScanCurrentUnitsParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}

public class CycliScanEunitParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Index 0 is CSEU_V and index 1 is CSEU_mV.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(2)
    {
        CycliScanEUnits.CSEU_V,
        CycliScanEUnits.CSEU_mV,
    };

    public CycliScanEunitParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
    }

    public CycliScanEunitParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
    }

    public override object DeepCopy() => new CycliScanEunitParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}

public class CycliScanExitOnThresholdParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSET_ON comes before CSET_OFF, so index 0 means on. Code that reads SelectedIndex directly
    /// depends on this order.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(2)
    {
        CycliScanExitOnThreshold.CSET_ON,
        CycliScanExitOnThreshold.CSET_OFF,
    };

    public CycliScanExitOnThresholdParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
    }

    public CycliScanExitOnThresholdParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
    }

    public override object DeepCopy() => new CycliScanExitOnThresholdParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}

public class CycliScanFreqUnitsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Frequency units run from MHz down to mHz, with CSFU_MHz at index 0.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(4)
    {
        CycliScanFrequencyUnits.CSFU_MHz,
        CycliScanFrequencyUnits.CSFU_kHz,
        CycliScanFrequencyUnits.CSFU_Hz,
        CycliScanFrequencyUnits.CSFU_mHz,
    };

    public CycliScanFreqUnitsParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
    }

    public CycliScanFreqUnitsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
    }

    /// <summary>
    /// Only OrdinalList and SelectedIndex are passed explicitly. Any other state reaches the copy
    /// only through the base copy constructor.
    /// </summary>
    public override object DeepCopy() => new CycliScanFreqUnitsParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}
