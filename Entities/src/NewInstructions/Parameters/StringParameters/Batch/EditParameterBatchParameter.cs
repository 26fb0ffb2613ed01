/*
 * Defines the batch Parameter text setting, an advanced field shown in the grid whose text
 * defaults to Scanrate.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.StringParameters.Batch;

internal class EditParameterBatchParameter : GarteniaStringParameter
{
    public EditParameterBatchParameter()
    {
        ParameterID = ParameterID.PID_BM_EditParameter;
        Name = "Parameter";
        DisplayName = Name;
        AccessMode = Enums.AccessMode.ADVANCED;
        ShowInGrid = true;
        IsActiveParameter = true;
        Value = "Scanrate";
        UnitText = "";
    }
}
