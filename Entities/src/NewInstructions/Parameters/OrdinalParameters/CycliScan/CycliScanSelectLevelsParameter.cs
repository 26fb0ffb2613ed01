/*
 * Gives an ordinal parameter two CycliScanSelectLevel values as choices and lets an instance be
 * copied with its current selection.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanSelectLevelsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSSL_LoopIndex is index 0 and CSSL_Count is index 1.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanSelectLevel.CSSL_LoopIndex,
        ParameterEnums.CycliScanSelectLevel.CSSL_Count
    };

    public CycliScanSelectLevelsParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanSelectLevelsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        // Null input gives an empty OrdinalList, while the base gets the argument as passed.
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        return new CycliScanSelectLevelsParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
