/*
 * Defines the report dialog, a group of two free-text fields, Remarks and Process data, both empty
 * by default, edited through ReportForm. Saving, loading and copying come from the dialog base.
 */
using Entities.Enums;
using Entities.Instructions.Enums;
using Entities.NewInstructions.Parameters.StringParameters;
using Entities.UIBuilder.DialogForms;

namespace Entities.NewInstructions.Parameters.DialogParameters.Base;

internal class ReportParameter : GarteniaDialogParameter
{
    public ReportParameter() : base()
    {
        Name = "Report";

        DisplayName = "Report";

        ParameterID = ParameterID.PID_Report;

        HelpID = HelpID.HLPID_2580;

        // The dialog itself starts inactive, while both of its text children are active.
        IsActiveParameter = false;
        ShowInGrid = true;

        UnitText = "";

        // PRIMARY access on the dialog and on both children.
        AccessMode = AccessMode.PRIMARY;

        ParameterGroup = ParameterGroup.DataHandling;

        // Stored as a Type; the base does not create the form.
        TypeForm = typeof(ReportForm);

        // Saving and loading visit Remarks first, then Process data.
        Parameters = new List<GarteniaParameter>()
        {
            new GarteniaStringParameter()
            {
                Name = "Remarks",
                DisplayName = "Remarks",
                ParameterID = ParameterID.PID_Report_Remarks,
                HelpID = HelpID.HLPID_2020,
                AccessMode = AccessMode.PRIMARY,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = ""
            },
            new GarteniaStringParameter()
            {
                Name = "Process data",
                DisplayName = "Process data",
                ParameterID = ParameterID.PID_Report_ProcessData,
                HelpID = HelpID.HLPID_2020,
                AccessMode = AccessMode.PRIMARY,
                IsActiveParameter = true,
                ShowInGrid = true,
                UnitText = "",
                Value = "",
            }
        };
    }
}
