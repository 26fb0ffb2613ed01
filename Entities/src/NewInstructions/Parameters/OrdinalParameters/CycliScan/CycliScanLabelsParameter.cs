/*
 * Holds seven CycliScanLabels values as the options of an ordinal parameter and produces copies
 * that keep the current selection.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanLabelsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// readonly stops this field from being reassigned, but the list itself can still be changed;
    /// CSB_N sits at index 0 and CSB_PRE at 6.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanLabels.CSB_N,
        ParameterEnums.CycliScanLabels.CSB_CH1,
        ParameterEnums.CycliScanLabels.CSB_DCH1,
        ParameterEnums.CycliScanLabels.CSB_N1,
        ParameterEnums.CycliScanLabels.CSB_CH2,
        ParameterEnums.CycliScanLabels.CSB_DCH2,
        ParameterEnums.CycliScanLabels.CSB_PRE
    };

    public CycliScanLabelsParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanLabelsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // DeepCopy returns object, so callers need a cast to use the copy as this type.
        return new CycliScanLabelsParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
