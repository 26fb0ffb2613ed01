/*
 * Chooses how analysis data is grouped for display, from no grouping through cycle, charging,
 * discharging or task, starting on no grouping.
 */
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;

namespace Entities.NewInstructions.Parameters.OrdinalParameters.Analysis;

internal class AnalysisShowParameter : GarteniaOrdinalParameter
{
    private static readonly List<Enum> _allEnums =
    [
        DataOrganization.None,
        DataOrganization.Cycle,
        DataOrganization.Charging,
        DataOrganization.Discharging,
        DataOrganization.Task
    ];

    public AnalysisShowParameter() : base(_allEnums)
    {
        Name = "Show per";
        DisplayName = Name;
        ParameterID = ParameterID.PID_A_ShowFilter;

        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        SelectedIndex = 0;
        EnumType = typeof(DataOrganization);
    }

    /// <summary>
    /// The selected choice as a DataOrganization.
    /// </summary>
    public new DataOrganization Value
    {
        get => (DataOrganization)base.Value;
        set => base.Value = value;
    }

    public override object DeepCopy()
    {
        // Copying just the index works because every instance uses the same five options in the
        // same order.
        return new AnalysisShowParameter { SelectedIndex = SelectedIndex };
    }
}
