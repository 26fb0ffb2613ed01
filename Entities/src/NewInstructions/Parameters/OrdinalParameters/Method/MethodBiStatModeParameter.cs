/*
 * Defines four small ordinal parameters: bipotentiostat mode, mixed-mode mode, iR feedback source
 * and pulse result. Each has a fixed static option list, a copy constructor that swaps a null list
 * for an empty one, and a DeepCopy that carries the list and selected index. Only the feedback
 * source overrides the command byte, sending its position in the list.
 */
using Entities.Devices.Enums;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.OrdinalParameters;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Method;

public class MethodBiStatModeParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// The default is BSM_STANDARD, since it comes first in the list.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(2)
    {
        BiStatMode.BSM_STANDARD,
        BiStatMode.BSM_SCANNING,
    };

    public MethodBiStatModeParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
        EnumType = typeof(BiStatMode);
    }

    public MethodBiStatModeParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
        EnumType = typeof(BiStatMode);
    }
    
    public override object DeepCopy() => new MethodBiStatModeParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}

public class MixedModeModeParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// There are five options in a fixed order. This class inherits GetCommArrayValue, so any
    /// mapping to a byte comes from the base class.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(5)
    {
        MethodMixedModeMode.MMM_E,
        MethodMixedModeMode.MMM_I,
        MethodMixedModeMode.MMM_O,
        MethodMixedModeMode.MMM_Z,
        MethodMixedModeMode.MMM_P,
    };

    public MixedModeModeParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
        EnumType = typeof(MethodMixedModeMode);
    }

    public MixedModeModeParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
        EnumType = typeof(MethodMixedModeMode);
    }
    
    public override object DeepCopy() => new MixedModeModeParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };

}

public class MethodIrFeedBackFromParameter : GarteniaOrdinalParameter
{
    private static readonly List<Enum> _allEnums = new(2)
    {
        IrFeedbackFrom.IFF_MANUAL,
        IrFeedbackFrom.IFF_EIS,
    };

    public MethodIrFeedBackFromParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
        EnumType = typeof(IrFeedbackFrom);
    }

    public MethodIrFeedBackFromParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
        EnumType = typeof(IrFeedbackFrom);
    }
    
    
    /// <summary>
    /// The byte is the selected position, not the enum's own value. With the default order,
    /// IFF_MANUAL sends 0 and IFF_EIS sends 1, so reordering _allEnums changes what the device
    /// receives.
    /// </summary>
    public override byte GetCommArrayValue(Enum SelectedValue)
    {
        return (byte)SelectedIndex;
    }

    public override object DeepCopy() => new MethodIrFeedBackFromParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}

public class PulseDefinitionResultParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// The list order sets the index for each option: PositiveOne at 0 through NegativeHalf at 4.
    /// DeepCopy keeps only that index alongside the list.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(5)
    {
        AddResultOption.PositiveOne,
        AddResultOption.NegativeOne,
        AddResultOption.Zero,
        AddResultOption.PositiveHalf,
        AddResultOption.NegativeHalf,
    };
    
    public PulseDefinitionResultParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
        EnumType = typeof(AddResultOption);
    }

    public PulseDefinitionResultParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        OrdinalList = ordinalList ?? [];
        EnumType = typeof(AddResultOption);
    }

    public override object DeepCopy() => new PulseDefinitionResultParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}
