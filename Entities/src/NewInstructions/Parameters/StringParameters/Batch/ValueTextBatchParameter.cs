/*
 * Defines a batch value held as text rather than as a number. It is advanced, shown in the grid,
 * and defaults to the text 0.100.
 */
using Entities.Instructions.Enums;

namespace Entities.NewInstructions.Parameters.StringParameters.Batch;

internal class ValueTextBatchParameter : GarteniaStringParameter
{
    public ValueTextBatchParameter()
    {
        ParameterID = ParameterID.PID_BM_ValueText;
        Name = "ValueText";
        DisplayName = "Value Text";
        AccessMode = Enums.AccessMode.ADVANCED;
        IsActiveParameter = true;
        ShowInGrid = true;
        Value = "0.100";
        UnitText = "";
    }
}
