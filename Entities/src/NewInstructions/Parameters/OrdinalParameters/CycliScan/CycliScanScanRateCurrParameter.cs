/*
 * Presents three CycliScanCurrentScanRate values as the options of an ordinal parameter and
 * supports copying an instance with its selection.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanScanRateCurrParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// The order gives CSRC_A index 0, CSRC_mA index 1 and CSRC_uA index 2.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanCurrentScanRate.CSRC_A,
        ParameterEnums.CycliScanCurrentScanRate.CSRC_mA,
        ParameterEnums.CycliScanCurrentScanRate.CSRC_uA
    };

    /// <summary>
    /// Both the base constructor and OrdinalList receive the static list.
    /// </summary>
    public CycliScanScanRateCurrParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanScanRateCurrParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        return new CycliScanScanRateCurrParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
