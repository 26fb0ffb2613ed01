/*
 * Holds a bipotentiostat current range choice as an ordinal parameter and converts the selection
 * into a command byte. UpdateParameter narrows the option list to the span a device supports and
 * then tries to put back the earlier selection. DeepCopy passes the list and the selected index
 * through the copy constructor.
 */
using Entities.Devices.Enums;
using Entities.Devices.Info;
using Entities.NewInstructions.Parameters.OrdinalParameters;
using Entities.Instructions.Enums;
using Entities.Enums;
using Entities.NewInstructions.Parameters.Exceptions;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Method;

public class BipotentiostatCurrentRangeParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Complete option set, ordered from the largest range down to the smallest; the default
    /// constructor uses this shared static list as its starting OrdinalList.
    /// </summary>
    private static readonly List<Enum> _allEnums = new(11)
    {
        CurrentRangeBiStat.CRB_10mA,
        CurrentRangeBiStat.CRB_1mA,
        CurrentRangeBiStat.CRB_100uA,
        CurrentRangeBiStat.CRB_10uA,
        CurrentRangeBiStat.CRB_1uA,
        CurrentRangeBiStat.CRB_100nA,
        CurrentRangeBiStat.CRB_10nA,
        CurrentRangeBiStat.CRB_1nA,
        CurrentRangeBiStat.CRB_100pA,
        CurrentRangeBiStat.CRB_10pA,
        CurrentRangeBiStat.CRB_1pA,
    };

    public BipotentiostatCurrentRangeParameter() : base(_allEnums) 
    {
        OrdinalList = _allEnums;
        EnumType = typeof(CurrentRangeBiStat);
    }

    public BipotentiostatCurrentRangeParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p) 
    {
        // A null list becomes an empty one, so OrdinalList never holds null after copying.
        OrdinalList = ordinalList ?? [];
        EnumType = typeof(CurrentRangeBiStat);
    }

    /// <summary>
    /// Starts the list at CurrentRangeBiStatMax and steps with NextBiStatCurrentRange until it
    /// reaches CurrentRangeBiStatMin, so both ends are included. If max equals min, the list has a
    /// single entry. Value is read before OrdinalList is replaced and assigned again afterwards, so
    /// the selection is kept when the new list still contains it.
    /// </summary>
    public void UpdateParameter(DeviceInfo deviceInfo)
    {
        Enum currentValue = Value;
        var currentRangeEnums = new List<Enum>();
        currentRangeEnums.Add(deviceInfo.CurrentRangeBiStatMax);
        var t = deviceInfo.CurrentRangeBiStatMax;
        while (t != deviceInfo.CurrentRangeBiStatMin)
        {
            t = t.NextBiStatCurrentRange();
            currentRangeEnums.Add(t);
        }
        OrdinalList = currentRangeEnums;
        Value = currentRangeEnums.Contains(currentValue) ? currentValue : currentRangeEnums[0];
    }

    public override byte GetCommArrayValue(Enum SelectedValue)
    {
        return ((CurrentRangeBiStat)SelectedValue).CurrentRangeBiStatToByte();
    }

    public override object DeepCopy() => new BipotentiostatCurrentRangeParameter(OrdinalList, this)
    {
        SelectedIndex = this.SelectedIndex
    };
}
