/*
 * Supplies six CycliScanTechniques values as an ordinal parameter's option list and copies an
 * instance along with its selected index.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.CycliScan;

public class CycliScanTechniquesParameter : GarteniaOrdinalParameter
{
    /// <summary>
    /// Index order follows this list: CST_DC 0, CST_Sweep 1, CST_DCAC 2, CST_EIS 3, CST_Profile 4,
    /// CST_Pulse 5.
    /// </summary>
    private static readonly List<Enum> _allEnums = new()
    {
        ParameterEnums.CycliScanTechniques.CST_DC,
        ParameterEnums.CycliScanTechniques.CST_Sweep,
        ParameterEnums.CycliScanTechniques.CST_DCAC,
        ParameterEnums.CycliScanTechniques.CST_EIS,
        ParameterEnums.CycliScanTechniques.CST_Profile,
        ParameterEnums.CycliScanTechniques.CST_Pulse
    };

    public CycliScanTechniquesParameter() : base(_allEnums)
    {
        OrdinalList = _allEnums;
    }

    public CycliScanTechniquesParameter(List<Enum> ordinalList, GarteniaParameter p) : base(ordinalList, p)
    {
        // A null list is replaced with an empty one for OrdinalList.
        OrdinalList = ordinalList ?? new List<Enum>();
    }

    public override object DeepCopy()
    {
        return new CycliScanTechniquesParameter(OrdinalList, this)
        {
            SelectedIndex = SelectedIndex
        };
    }
}
