/*
 * Defines the scan title, a primary-access text setting in the data handling group. It is shown in
 * the grid but inactive, and defaults to Scan 1.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.StringParameters.Base;

internal class TitleParameter : GarteniaStringParameter
{
    public TitleParameter()
    {
        Name = "Title";
        DisplayName = "Title";
        ParameterID = ParameterID.PID_Title;
        HelpID = HelpID.HLPID_2020;

        IsActiveParameter = false;
        ShowInGrid = true;
        UnitText = "";
        Value = "Scan 1";
        AccessMode = Enums.AccessMode.PRIMARY;
        ParameterGroup = ParameterGroup.DataHandling;
    }
}
