/*
 * Sets four CycliScanOhmUnits values as an ordinal parameter's options and copies an instance with
 * its chosen index intact.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanOhmUnitsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Entries run from CSOU_MOhm at index 0 to CSOU_mOhm at index 3.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanOhmUnits.CSOU_MOhm,
        ParameterEnums.CycliScanOhmUnits.CSOU_kOhm,
        ParameterEnums.CycliScanOhmUnits.CSOU_Ohm,
        ParameterEnums.CycliScanOhmUnits.CSOU_mOhm
    };

    public CycliScanOhmUnitsParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanOhmUnitsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        // Null input leaves OrdinalList as an empty list rather than null.
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        return new CycliScanOhmUnitsParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
