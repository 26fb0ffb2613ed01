/*
 * Holds the main current range choice, bounded by a device's minimum and maximum. It turns the
 * selection into a command byte and a unit prefix. LoadProperties reads a saved value from a
 * property dictionary and maps a legacy 10 A value onto the list's own 10 A entry.
 */
using Entities.Devices.Enums;
using Entities.NewInstructions.Interface;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using System.Diagnostics.CodeAnalysis;
using Entities.NewInstructions.Parameters.Exceptions;
using Entities.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Method;

public class CurrentRangeParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Lists all the CR_D ranges from 10 A down to 1 pA. CR_B_10A is not included.
    /// </summary>
    private static readonly List<Enum> _allRanges = new(14)
    {
        CurrentRange.CR_D_10A,
        CurrentRange.CR_D_1A,
        CurrentRange.CR_D_100mA,
        CurrentRange.CR_D_10mA,
        CurrentRange.CR_D_1mA,
        CurrentRange.CR_D_100uA,
        CurrentRange.CR_D_10uA,
        CurrentRange.CR_D_1uA,
        CurrentRange.CR_D_100nA,
        CurrentRange.CR_D_10nA,
        CurrentRange.CR_D_1nA,
        CurrentRange.CR_D_100pA,
        CurrentRange.CR_D_10pA,
        CurrentRange.CR_D_1pA,
    };

    public CurrentRangeParameter() : base(_allRanges) 
    {
        OrdinalList = _allRanges;
        EnumType = typeof(CurrentRange);
    }

    public CurrentRangeParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) {
        OrdinalList = ordinalList ?? new List<Enum>();
        EnumType = typeof(CurrentRange);
    }

    /// <summary>
    /// The range list comes from CurrentRangeExtensions.CurrentRangeList for the given bounds.
    /// Value is saved first and then put back.
    /// </summary>
    public void UpdateCurrentRange(CurrentRange minCurrentRange, CurrentRange maxCurrentRange)
    {
        Enum currentValue = Value;

        // Update the options list based on new min/max ranges
        OrdinalList = CurrentRangeExtensions.CurrentRangeList(minCurrentRange, maxCurrentRange);

        // When the old value falls outside the new bounds, the setter throws
        // InvalidEnumValueException. That exception is swallowed, so narrowing the range never
        // fails, and Value is whatever the list change left.
        try
        {
            Value = currentValue;
        }
        catch (InvalidEnumValueException)
        {
            // Current value is outside new range
        }
    }

    public override byte GetCommArrayValue(Enum SelectedValue)
    {
        return ((CurrentRange)SelectedValue).CurrentRangeByte();
    }

    /// <summary>
    /// Looks up the key built by GetKey(prefix, suffix). A missing key, a null EnumType, or a
    /// description that doesn't resolve to an enum leaves Value unchanged and adds no error. An
    /// InvalidValueException is not thrown; it is collected into the returned list.
    /// </summary>
    public override List<Exceptions.InvalidParameterValue> LoadProperties(Dictionary<string, string> properties, string? prefix = null, string? suffix = null)
    {
        var errors = new List<Exceptions.InvalidParameterValue>();
        try
        {
            if (properties.TryGetValue(GetKey(prefix, suffix), out string? value) && EnumType is not null)
            {
                if (EnumHelper.GetEnumValueFromDescriptionWithType(EnumType, value) is Enum enumValue)
                {
                    // For example, a saved CR_B_10A is stored as CR_D_10A when the list is the
                    // default _allRanges, because that list holds CR_D_10A but not CR_B_10A.
                    if (((CurrentRange)enumValue == CurrentRange.CR_B_10A) && !OrdinalList.Contains(enumValue))
                    {
                        enumValue = CurrentRange.CR_D_10A;
                    }
                    Value = enumValue;
                }
            }
        }
        catch (InvalidValueException ex)
        {
            errors.Add(ex.InvalidParameterValue);
        }
        return errors;
    }
    
    /// <summary>
    /// Both unit helpers cast Value to CurrentRange and use its prefix, so they assume a
    /// CurrentRange value is selected.
    /// </summary>
    public string GetUnitString() => ((CurrentRange)Value).GetCurrentRangePrefix().GetEnumDescription();

    public CurrentRangePrefix GetUnitEnum() => ((CurrentRange)Value).GetCurrentRangePrefix();

    public override object DeepCopy() => new CurrentRangeParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}
