/*
 * Gives an ordinal parameter the two CycliScanPotentialVersion2 values as options and lets an
 * instance be copied with its selection.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanPotVs2Parameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSV2_VvsEstart is index 0 and CSV2_VAbs is index 1.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanPotentialVersion2.CSV2_VvsEstart,
        ParameterEnums.CycliScanPotentialVersion2.CSV2_VAbs
    };

    public CycliScanPotVs2Parameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanPotVs2Parameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        // A null list yields an empty OrdinalList, never null.
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        return new CycliScanPotVs2Parameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
