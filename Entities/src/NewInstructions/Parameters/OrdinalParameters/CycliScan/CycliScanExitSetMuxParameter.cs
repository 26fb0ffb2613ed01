/*
 * The class CycliScanExitSetMuxParameter holds two CycliScanSetMux values as the options of an
 * ordinal parameter and copies instances with their selection.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanExitSetMuxParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSSM_LoopIndex is index 0 and CSSM_Count is index 1.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanSetMux.CSSM_LoopIndex,
        ParameterEnums.CycliScanSetMux.CSSM_Count
    };

    public CycliScanExitSetMuxParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanExitSetMuxParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // The copy receives this instance's SelectedIndex after construction.
        return new CycliScanExitSetMuxParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
