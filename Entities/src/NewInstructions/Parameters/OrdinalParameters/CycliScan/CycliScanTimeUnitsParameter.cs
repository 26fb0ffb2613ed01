/*
 * Gives an ordinal parameter the four CycliScanTimeUnits values as options and lets an instance be
 * copied with its selection preserved.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanTimeUnitsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSTU_Seconds is index 0, CSTU_Minutes is 1, CSTU_Hours is 2 and CSTU_Days is 3.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanTimeUnits.CSTU_Seconds,
        ParameterEnums.CycliScanTimeUnits.CSTU_Minutes,
        ParameterEnums.CycliScanTimeUnits.CSTU_Hours,
        ParameterEnums.CycliScanTimeUnits.CSTU_Days
    };

    public CycliScanTimeUnitsParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanTimeUnitsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // Because DeepCopy returns object, callers need a cast before using the result as this
        // type.
        return new CycliScanTimeUnitsParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
