/*
 * Defines three CycliScanPotentialVersion1 values as the choices of an ordinal parameter, with a
 * copy that keeps the current selection.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanPotVs1Parameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSV1_V is index 0, CSV1_VvsPrev is 1 and CSV1_VvsOCP is 2.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanPotentialVersion1.CSV1_V,
        ParameterEnums.CycliScanPotentialVersion1.CSV1_VvsPrev,
        ParameterEnums.CycliScanPotentialVersion1.CSV1_VvsOCP
    };

    public CycliScanPotVs1Parameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanPotVs1Parameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // The copy is built through the two-argument constructor with this instance as p, then
        // given the same SelectedIndex.
        return new CycliScanPotVs1Parameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
