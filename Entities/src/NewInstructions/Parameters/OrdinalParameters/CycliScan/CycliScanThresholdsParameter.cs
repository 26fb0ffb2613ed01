/*
 * Provides twenty CycliScanThresholds values as the options of an ordinal parameter and lets an
 * instance be copied with its selected index; with this many entries, the list order matters most,
 * since it fixes every index.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanThresholdsParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSTH_Select is index 0, and most quantities then follow as a B entry and an S entry side by
    /// side, such as CSTH_IB at 3 and CSTH_IS at 4. CSTH_Duration at 1, CSTH_TimerB at 2 and
    /// CSTH_TempB at 17 stand alone, so CSTH_QB falls at 18 and CSTH_QS at 19.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanThresholds.CSTH_Select,
        ParameterEnums.CycliScanThresholds.CSTH_Duration,
        ParameterEnums.CycliScanThresholds.CSTH_TimerB,
        ParameterEnums.CycliScanThresholds.CSTH_IB,
        ParameterEnums.CycliScanThresholds.CSTH_IS,
        ParameterEnums.CycliScanThresholds.CSTH_EB,
        ParameterEnums.CycliScanThresholds.CSTH_ES,
        ParameterEnums.CycliScanThresholds.CSTH_ZabsB,
        ParameterEnums.CycliScanThresholds.CSTH_ZabsS,
        ParameterEnums.CycliScanThresholds.CSTH_An1B,
        ParameterEnums.CycliScanThresholds.CSTH_An1S,
        ParameterEnums.CycliScanThresholds.CSTH_dEdtB,
        ParameterEnums.CycliScanThresholds.CSTH_dEdtS,
        ParameterEnums.CycliScanThresholds.CSTH_dIdtB,
        ParameterEnums.CycliScanThresholds.CSTH_dIdtS,
        ParameterEnums.CycliScanThresholds.CSTH_An2B,
        ParameterEnums.CycliScanThresholds.CSTH_An2S,
        ParameterEnums.CycliScanThresholds.CSTH_TempB,
        ParameterEnums.CycliScanThresholds.CSTH_QB,
        ParameterEnums.CycliScanThresholds.CSTH_QS
    };

    public CycliScanThresholdsParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanThresholdsParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // SelectedIndex is copied over after construction.
        return new CycliScanThresholdsParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
