/*
 * Offers four CycliScanIUnits values as the choices of an ordinal parameter; DeepCopy rebuilds an
 * instance from its list and itself, then restores the selection.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanIunitParameter : GarteniaOrdinalParameter
{
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanIUnits.CSIU_A,
        ParameterEnums.CycliScanIUnits.CSIU_mA,
        ParameterEnums.CycliScanIUnits.CSIU_uA,
        ParameterEnums.CycliScanIUnits.CSIU_Crate
    };

    public CycliScanIunitParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanIunitParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        // A null list falls back to an empty one only for OrdinalList; the base constructor still
        // receives the argument as passed.
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        return new CycliScanIunitParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
