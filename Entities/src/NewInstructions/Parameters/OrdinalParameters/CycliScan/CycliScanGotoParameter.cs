/*
 * Gives an ordinal parameter a fixed option list of six CycliScanGoto values and lets an instance
 * be copied with its selected index kept.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanGotoParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// List order sets each entry's zero-based index: CSG_CH1 is 0 and CSG_TASK is 5.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanGoto.CSG_CH1,
        ParameterEnums.CycliScanGoto.CSG_DCH1,
        ParameterEnums.CycliScanGoto.CSG_N1,
        ParameterEnums.CycliScanGoto.CSG_CH2,
        ParameterEnums.CycliScanGoto.CSG_DCH2,
        ParameterEnums.CycliScanGoto.CSG_TASK
    };

    public CycliScanGotoParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanGotoParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // SelectedIndex is set in the object initializer, which runs after the constructor, so the
        // copy ends with the source's selection.
        return new CycliScanGotoParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
