/*
 * Offers the five AnalogInputTransform values as an ordinal choice and converts the selected one
 * to its device byte through EnumToByte. The parameterless constructor uses a static list shared
 * by all instances. The copying constructor takes the list it is given and sets EnumType, so saved
 * descriptions can be loaded back.
 */
using Entities.Instructions.Enums.ParameterEnums;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using System.Collections.Generic;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Method;

/// <summary>
/// AnalogInputTransformParameter
/// </summary>
public class AnalogInputTransformParameter : GarteniaOrdinalParameter
{

    public AnalogInputTransformParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
        EnumType = typeof(AnalogInputTransform);
    }

    public AnalogInputTransformParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
        EnumType = typeof(AnalogInputTransform);
    }


    /// <summary>
    /// Static list of all related enum values.
    /// </summary>
    private static readonly List<Enum> _allEnums =
        [
            AnalogInputTransform.AIT_NONE,
            AnalogInputTransform.AIT_1,
            AnalogInputTransform.AIT_2,
            AnalogInputTransform.AIT_3,
            AnalogInputTransform.AIT_4,
        ];

    public override byte GetCommArrayValue(Enum SelectedValue)
    {
        // Unboxing to AnalogInputTransform throws InvalidCastException for a value of another enum
        // type.
        return ((AnalogInputTransform)SelectedValue).EnumToByte();
    }

    public override object DeepCopy()
    {
        return new AnalogInputTransformParameter(OrdinalList, this){ SelectedIndex = this.SelectedIndex };
    }
}
