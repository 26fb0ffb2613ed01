/*
 * Lists five CycliScanLoop values as an ordinal parameter's choices and supports copying an
 * instance along with its selected index.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanLoopParameter : GarteniaOrdinalParameter
{
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanLoop.CSL_Single,
        ParameterEnums.CycliScanLoop.CSL_Multi,
        ParameterEnums.CycliScanLoop.CSL_LoopStart,
        ParameterEnums.CycliScanLoop.CSL_LoopEnd,
        ParameterEnums.CycliScanLoop.CSL_OnLimit
    };

    /// <summary>
    /// The default constructor hands the same static list to the base and to OrdinalList.
    /// </summary>
    public CycliScanLoopParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanLoopParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // Passes its OrdinalList and itself as p, then assigns SelectedIndex after construction.
        return new CycliScanLoopParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
