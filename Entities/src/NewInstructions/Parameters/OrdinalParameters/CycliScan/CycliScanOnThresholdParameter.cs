/*
 * Gives an ordinal parameter the two CycliScanOnThreshold values as its choices and allows copying
 * with the selection preserved.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanOnThresholdParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// There are only two entries: CSOT_ON at index 0 and CSOT_OFF at index 1.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanOnThreshold.CSOT_ON,
        ParameterEnums.CycliScanOnThreshold.CSOT_OFF
    };

    public CycliScanOnThresholdParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanOnThresholdParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // The initializer replaces any SelectedIndex set during construction with this instance's
        // value.
        return new CycliScanOnThresholdParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
