/*
 * Chooses which field identifies a data set in analysis: serial number, channel ID, measurement
 * title or date, starting on serial number.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Analysis;

internal class AnalysisIdentifierParameter : GarteniaOrdinalParameter
{
    private static readonly List<Enum> _allEnums =
    [
        DataIdentifier.SerialNumber,
        DataIdentifier.ChannelID,
        DataIdentifier.MeasurementTitle,
        DataIdentifier.Date
    ];

    public AnalysisIdentifierParameter() : base(_allEnums)
    {
        Name = "Identifier";
        DisplayName = Name;
        ParameterID = ParameterID.PID_A_Identifier;

        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        SelectedIndex = 0;
        EnumType = typeof(DataIdentifier);
    }

    public override object DeepCopy()
    {
        // Only SelectedIndex survives the copy; everything else is restored by the parameterless
        // constructor.
        return new AnalysisIdentifierParameter { SelectedIndex = SelectedIndex };
    }
}
