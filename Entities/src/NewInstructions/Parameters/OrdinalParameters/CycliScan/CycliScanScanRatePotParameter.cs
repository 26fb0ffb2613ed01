/*
 * Offers the two CycliScanPotentialScanRate values as an ordinal parameter's choices and copies an
 * instance together with its selected index.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanScanRatePotParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// CSRP_V sits at index 0 and CSRP_mV at index 1.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanPotentialScanRate.CSRP_V,
        ParameterEnums.CycliScanPotentialScanRate.CSRP_mV
    };

    public CycliScanScanRatePotParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanScanRatePotParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        // The new instance gets this one's OrdinalList and itself as p before SelectedIndex is
        // assigned.
        return new CycliScanScanRatePotParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
