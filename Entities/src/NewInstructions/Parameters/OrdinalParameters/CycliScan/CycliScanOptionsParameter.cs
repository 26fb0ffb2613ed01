/*
 * Supplies nine CycliScanOptions values as the options of an ordinal parameter and copies an
 * instance together with its selected index.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanOptionsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSO_Select comes first at index 0, and the eight others follow up to CSO_ChargeToZero at
    /// index 8, so the list order is the index order.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanOptions.CSO_Select,
        ParameterEnums.CycliScanOptions.CSO_AnOut1,
        ParameterEnums.CycliScanOptions.CSO_DigOuts,
        ParameterEnums.CycliScanOptions.CSO_SetMux,
        ParameterEnums.CycliScanOptions.CSO_ExitOnThreshold,
        ParameterEnums.CycliScanOptions.CSO_SetTimer,
        ParameterEnums.CycliScanOptions.CSO_spiOut,
        ParameterEnums.CycliScanOptions.CSO_PcExec,
        ParameterEnums.CycliScanOptions.CSO_ChargeToZero
    };

    public CycliScanOptionsParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanOptionsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        // The null fallback covers only OrdinalList; the base receives the argument unchanged.
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        return new CycliScanOptionsParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
