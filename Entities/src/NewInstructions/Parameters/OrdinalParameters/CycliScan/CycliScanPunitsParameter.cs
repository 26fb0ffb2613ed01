/*
 * Holds the two CycliScanPUnits values as an ordinal parameter's choices and makes copies that
 * retain the chosen index.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanPunitsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSPU_W is at index 0 and CSPU_mW at index 1.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanPUnits.CSPU_W,
        ParameterEnums.CycliScanPUnits.CSPU_mW
    };

    public CycliScanPunitsParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanPunitsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // SelectedIndex is copied after the constructor body has run.
        return new CycliScanPunitsParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
