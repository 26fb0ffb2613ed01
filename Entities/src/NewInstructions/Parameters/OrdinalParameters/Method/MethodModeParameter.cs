/*
 * Holds the sampling speed choice, standard or high speed, with its name, help and grid metadata.
 * It exposes two flags derived from the selected index.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Enums;
using Entities.NewInstructions.Parameters.OrdinalParameters;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Method;

public class MethodModeParameter : GarteniaOrdinalParameter
{
    private static readonly List<Enum> _allEnums = new(2)
    {
        MethodMode.MM_STANDARD,
        MethodMode.MM_HISPEED,
    };

    public MethodModeParameter() : base(_allEnums)
    {
        Name = "Mode";
        DisplayName = "Sampling speed";
        ParameterID = ParameterID.PID_Mode;
        AccessMode = AccessMode.BASIC;
        ParameterGroup = ParameterGroup.ApplyAndMeasure;
        HelpID = HelpID.HLPID_2010;
        IsActiveParameter = true;
        ShowInGrid = true;
        UnitText = "";
        SelectedIndex = 0;
        OrdinalList = _allEnums;
        EnumType = typeof(MethodMode);
    }

    public MethodModeParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? [];
        EnumType = typeof(MethodMode);
    }

    public override object DeepCopy() => new MethodModeParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };

    /// <summary>
    /// HighSpeed is true only at index 1, while SpeedMode is true at any index other than 0. With
    /// the two-entry list they always agree, and they would differ only if the list held more
    /// entries.
    /// </summary>
    public bool HighSpeed => SelectedIndex == 1;

    public bool SpeedMode => SelectedIndex != 0;
}
