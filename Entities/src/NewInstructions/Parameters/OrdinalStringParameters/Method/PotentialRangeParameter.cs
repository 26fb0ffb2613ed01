/*
 * Offers the potential ranges as a pick list. The list starts with every known range and is
 * narrowed to the ranges the connected device reports. The chosen position is then sent to the
 * device as a single command entry.
 */
using Entities.Devices.Enums;
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Interface;

namespace Entities.NewInstructions.Parameters.OrdinalStringParameters.Method;

public class PotentialRangeParameter : GarteniaOrdinalStringParameter
{
    /// <summary>
    /// Holds the descriptions of all ranges, largest first. This list is used until a method with
    /// device information updates the parameter.
    /// </summary>
    private static readonly List<string> _allEnums = new()
    {
        EnumHelper.GetEnumDescription(PotentialRange.PR_10),
        EnumHelper.GetEnumDescription(PotentialRange.PR_4),
        EnumHelper.GetEnumDescription(PotentialRange.PR_1),
        EnumHelper.GetEnumDescription(PotentialRange.PR_400m),
        EnumHelper.GetEnumDescription(PotentialRange.PR_100m),
        EnumHelper.GetEnumDescription(PotentialRange.PR_40m),
        EnumHelper.GetEnumDescription(PotentialRange.PR_10m),
        EnumHelper.GetEnumDescription(PotentialRange.PR_4m),
        EnumHelper.GetEnumDescription(PotentialRange.PR_1m)
    };

    public PotentialRangeParameter()
        : base(_allEnums)
    {
        Name = "Potential range";
        DisplayName = "Potential range";
        ParameterID = ParameterID.PID_PotentialRange;
        HelpID = HelpID.HLPID_2220;
        IsActiveParameter = true;
        ShowInGrid = true;
        UnitText = "";
        // index 1 because we use "range 4 as the default value" 
        SelectedIndex = 1;
        ParameterGroup = ParameterGroup.ApplyAndMeasure;
        OrdinalList = _allEnums;
    }

    public override void UpdateParameter(IGarteniaGeneral parameters)
    {
        if (parameters is Entities.Instructions.InstructionSets.Methods.Method method && method.DeviceInfo != null)
        {
            // The current text is captured before the lists are swapped, so the same range stays
            // chosen even if the device orders its ranges differently. If the device lacks that
            // range, its first range is chosen.
            var currentValue = this.Value;
            OrdinalList = method.DeviceInfo.PotentialRangeTypes;
            Value = OrdinalList.Contains(currentValue) ? currentValue : OrdinalList[0];
        }
    }

    public override List<CommArrayEntry> CreateCommunicationArray()
    {
        CommArrayEntry commArrayEntry = new CommArrayEntry
        {
            lo1 = CommArrayID.CID_PotentialRange,
            hi1 = 0,
            Value = (byte)SelectedIndex
        };
        return new List<CommArrayEntry> { commArrayEntry };
    }

    public override object DeepCopy()
    {
        var copy = new PotentialRangeParameter();
        copy.OrdinalList = OrdinalList;
        copy.SelectedIndex = SelectedIndex;
        return copy;
    }
}
