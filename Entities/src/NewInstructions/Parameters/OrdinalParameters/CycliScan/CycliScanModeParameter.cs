/*
 * Provides five CycliScanMode values as the option list of an ordinal parameter, with a copy
 * method that carries the selection over.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanModeParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Entry order defines the indices: CSM_CV is 0, CSM_OCP is 2 and CSM_CP is 4, so inserting an
    /// entry shifts every later index.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanMode.CSM_CV,
        ParameterEnums.CycliScanMode.CSM_CC,
        ParameterEnums.CycliScanMode.CSM_OCP,
        ParameterEnums.CycliScanMode.CSM_CR,
        ParameterEnums.CycliScanMode.CSM_CP
    };

    public CycliScanModeParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanModeParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        return new CycliScanModeParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
